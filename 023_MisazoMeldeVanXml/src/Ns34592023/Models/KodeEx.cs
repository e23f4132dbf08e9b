/*
 * Exposes a Kode through the IKode interface. Id, type and revision value are read and written
 * straight through to the wrapped object, so changes made through either one show in both.
 */
using Misazo.MeldeVan.XmlSchemas.Ns34592023;
using IKode = Misazo.MeldeVan.Xml.Models.IKode;

namespace Misazo.MeldeVan.Xml.Ns34592023.Models;
public class KodeEx : IKode
{
    private Kode _kode;

    public KodeEx(Kode kode)
    {
        _kode = kode;
    }

    public string ID
    {
        get
        {
            return _kode.ID;
        }
        set
        {
            _kode.ID = value;
        }
    }

    public string Type
    {
        get
        {
            return _kode.Type;
        }
        set
        {
            _kode.Type = value;
        }
    }

    public string Revisjon
    {
        get
        {
            return _kode.Revisjon?.Value;
        }
        set
        {
            // Setting the revision creates an nstRevisjon when none exists, so the getter returns
            // null only until the first set.
            _kode.Revisjon ??= new nstRevisjon();
            _kode.Revisjon.Value = value;
        }
    }
}
