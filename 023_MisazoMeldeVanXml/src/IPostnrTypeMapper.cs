/*
 * Declares two-way conversion between the domain post number type and the post number part types
 * of the 2009 and 2012 schemas.
 */
using nsPostnrdeltype2010 = Misazo.MeldeVan.XmlSchemas.Ns34592009.nsePostnrdeltype;
using nsePostnrdeltype = Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype;
using nsPostnrType = Misazo.MeldeVan.Domain.Enums.PostnrType;

namespace Misazo.MeldeVan.Xml
{
    public interface IPostnrTypeMapper
    {
        nsPostnrType Convert(nsPostnrdeltype2010 type);
        nsPostnrType Convert(nsePostnrdeltype type);
        nsPostnrdeltype2010 ToNs3459V2009(nsPostnrType type);
        nsePostnrdeltype ToNs3459V2012(nsPostnrType type);
    }
}
