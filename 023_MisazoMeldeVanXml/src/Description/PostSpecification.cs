/*
 * Wraps a 2012 schema nstDelpost so its fields can be read and set through properties. A 2023
 * delpost is first converted by Mapster into the 2012 type. Both other-requirements properties
 * share one Item slot, so setting one replaces the other.
 */
using Mapster;
using Misazo.MeldeVan.XmlSchemas.Ns34592012;

namespace Misazo.MeldeVan.Xml.Description;

public class PostSpecification
{
    private nstDelpost m_delpost;

    public PostSpecification(nstDelpost nstDelpost)
    {
        m_delpost = nstDelpost;
    }

    public PostSpecification() : this(new nstDelpost())
    { }

    public PostSpecification(XmlSchemas.Ns34592023.nstDelpost nstDelpost): this(nstDelpost.Adapt<nstDelpost>())
    { }

    public string Tekst
    {
        get => m_delpost.Tekst;
        set => m_delpost.Tekst = value;
    }

    public string Kode
    {
        get => m_delpost.Kode;
        set => m_delpost.Kode = value;
    }

    public List<string> Overskrift
    {
        get => m_delpost.Overskrift;
        set => m_delpost.Overskrift = value;
    }

    public List<nstMatrisevalgDelpost> Matrisevalg
    {
        get => m_delpost.Matrisevalg;
        set => m_delpost.Matrisevalg = value;
    }

    public List<nstStikkordvalg> Stikkordvalg
    {
        get => m_delpost.Stikkordvalg;
        set => m_delpost.Stikkordvalg = value;
    }

    /// <summary>
    /// Reads as null when Item holds the other type, or nothing.
    /// </summary>
    public nstAndreKravJa AndreKravJa
    {
        get => m_delpost.Item as nstAndreKravJa;
        set => m_delpost.Item = value;
    }

    public nstAndreKravNei AndreKravNei
    {
        get => m_delpost.Item as nstAndreKravNei;
        set => m_delpost.Item = value;
    }

    public string Mengderegel
    {
        get => m_delpost.Mengderegel;
        set => m_delpost.Mengderegel = value;
    }

    public string Enhet
    {
        get => m_delpost.Enhet;
        set => m_delpost.Enhet = value;
    }

    /// <summary>
    /// Left out of System.Text.Json output; the delpost's fields appear through the properties
    /// above.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public nstDelpost Underlying => m_delpost;

}
