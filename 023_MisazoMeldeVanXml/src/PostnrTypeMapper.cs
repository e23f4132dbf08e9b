/*
 * Translates between the domain PostnrType and the nsePostnrdeltype enums of the 2009 and 2012
 * NS3459 schemas, in both directions. The four methods are independent switches over the same
 * sixteen members. A value read from one schema and written to the other passes through
 * PostnrType: Convert on the read side, then ToNs3459V2009 or ToNs3459V2012 on the write side. Any
 * unlisted value, such as an integer cast to the enum with no named member, ends in a plain
 * Exception rather than a default, so callers must expect a throw.
 */
using System;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.XmlSchemas.Ns34592009;

namespace Misazo.MeldeVan.Xml
{
    /// <summary>
    /// Has no fields, so every result depends only on the argument.
    /// </summary>
    public class PostnrTypeMapper : IPostnrTypeMapper
    {
        /// <summary>
        /// Reads from the 2009 schema: the unqualified nsePostnrdeltype here resolves through the
        /// Ns34592009 using directive, which is why the 2012 overload below spells out its full
        /// namespace.
        /// </summary>
        public PostnrType Convert(nsePostnrdeltype type)
        {

            // Schema members use underscores and domain members are mostly PascalCase, with a few
            // domain names keeping underscores. Each pair must be matched by hand when a member is
            // added to either enum, or that value reaches the throwing default arm.
            return type switch
            {
                nsePostnrdeltype.Energiforbruk => PostnrType.Energiforbruk,
                nsePostnrdeltype.Energimengde => PostnrType.Energimengde,
                nsePostnrdeltype.Energimengde_maks => PostnrType.EnergimengdeMaks,
                nsePostnrdeltype.Energimengde_minimum => PostnrType.EnergimengdeMinimum,
                nsePostnrdeltype.Energipris => PostnrType.Energipris,
                nsePostnrdeltype.Flere => PostnrType.Flere,
                nsePostnrdeltype.Fritekst => PostnrType.Fritekst,
                nsePostnrdeltype.Fyllingsniva_magasin => PostnrType.FyllingsnivaMagasin,
                nsePostnrdeltype.Fyllingsniva_projisert => PostnrType.FyllingsnivaProjisert,
                nsePostnrdeltype.Innmatingsniva_magasin => PostnrType.InnmatingsnivaMagasin,
                nsePostnrdeltype.Innmatingsniva_vass => PostnrType.InnmatingsnivaVass,
                nsePostnrdeltype.Konsesjonsgrenser_regulantens_maloppgave => PostnrType.KonsesjonsgrenserRegulantens_maloppgave,
                nsePostnrdeltype.Midlere_forlopsprisindeks => PostnrType.Middelere_forlopsprisindeks,
                nsePostnrdeltype.Midlere_spotpris => PostnrType.Midlere_spotpris,
                nsePostnrdeltype.Nedbor => PostnrType.Nedbor,
                nsePostnrdeltype.Regionavgrensning => PostnrType.Regionavgrensning,
                _ => throw new Exception("Type not found"),
            };
        }
        /// <summary>
        /// Holds the same sixteen pairs as the 2009 overload, and keeping both lists identical is
        /// what lets a 2009 value be written out as 2012 and read back as the same domain member.
        /// </summary>
        public PostnrType Convert(Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype type)
        {
            // Domain names do not always mirror schema names: Midlere_forlopsprisindeks maps to
            // Middelere_forlopsprisindeks, so a text search on one spelling misses the other.
            return type switch
            {
                Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Energiforbruk => PostnrType.Energiforbruk,
                Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Energimengde => PostnrType.Energimengde,
                Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Energimengde_maks => PostnrType.EnergimengdeMaks,
                Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Energimengde_minimum => PostnrType.EnergimengdeMinimum,
                Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Energipris => PostnrType.Energipris,
                Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Flere => PostnrType.Flere,
                Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Fritekst => PostnrType.Fritekst,
                Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Fyllingsniva_magasin => PostnrType.FyllingsnivaMagasin,
                Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Fyllingsniva_projisert => PostnrType.FyllingsnivaProjisert,
                Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Innmatingsniva_magasin => PostnrType.InnmatingsnivaMagasin,
                Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Innmatingsniva_vass => PostnrType.InnmatingsnivaVass,
                Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Konsesjonsgrenser_regulantens_maloppgave => PostnrType.KonsesjonsgrenserRegulantens_maloppgave,
                Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Midlere_forlopsprisindeks => PostnrType.Middelere_forlopsprisindeks,
                Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Midlere_spotpris => PostnrType.Midlere_spotpris,
                Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Nedbor => PostnrType.Nedbor,
                Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Regionavgrensning => PostnrType.Regionavgrensning,
                _ => throw new Exception("Type not found"),
            };
        }


        /// <summary>
        /// Reverses the 2009 Convert: for each of the sixteen members ToNs3459V2009(Convert(x))
        /// returns x, so Energimengde_maks goes to EnergimengdeMaks and back again.
        /// </summary>
        public nsePostnrdeltype ToNs3459V2009(PostnrType type)
        {
            // A domain member with no arm here throws instead of producing a schema value, so the
            // caller gets an exception rather than a wrong mapping.
            return type switch
            {
                PostnrType.Energiforbruk => nsePostnrdeltype.Energiforbruk,
                PostnrType.Energimengde => nsePostnrdeltype.Energimengde,
                PostnrType.EnergimengdeMaks => nsePostnrdeltype.Energimengde_maks,
                PostnrType.EnergimengdeMinimum => nsePostnrdeltype.Energimengde_minimum,
                PostnrType.Energipris => nsePostnrdeltype.Energipris,
                PostnrType.Flere => nsePostnrdeltype.Flere,
                PostnrType.Fritekst => nsePostnrdeltype.Fritekst,
                PostnrType.FyllingsnivaMagasin => nsePostnrdeltype.Fyllingsniva_magasin,
                PostnrType.FyllingsnivaProjisert => nsePostnrdeltype.Fyllingsniva_projisert,
                PostnrType.InnmatingsnivaMagasin => nsePostnrdeltype.Innmatingsniva_magasin,
                PostnrType.InnmatingsnivaVass => nsePostnrdeltype.Innmatingsniva_vass,
                PostnrType.KonsesjonsgrenserRegulantens_maloppgave => nsePostnrdeltype.Konsesjonsgrenser_regulantens_maloppgave,
                PostnrType.Middelere_forlopsprisindeks => nsePostnrdeltype.Midlere_forlopsprisindeks,
                PostnrType.Midlere_spotpris => nsePostnrdeltype.Midlere_spotpris,
                PostnrType.Nedbor => nsePostnrdeltype.Nedbor,
                PostnrType.Regionavgrensning => nsePostnrdeltype.Regionavgrensning,
                _ => throw new Exception("Type not found"),
            };
        }
        /// <summary>
        /// Reverses the 2012 Convert and returns the fully qualified 2012 schema enum; the
        /// unqualified name would resolve to the 2009 type and would not match this return type.
        /// </summary>
        public Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype ToNs3459V2012(PostnrType type)
        {
            // Uses the same default throw as the other directions: Nedbor becomes the 2012 Nedbor,
            // while an undefined cast value throws.
            return type switch
            {
                PostnrType.Energiforbruk => Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Energiforbruk,
                PostnrType.Energimengde => Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Energimengde,
                PostnrType.EnergimengdeMaks => Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Energimengde_maks,
                PostnrType.EnergimengdeMinimum => Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Energimengde_minimum,
                PostnrType.Energipris => Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Energipris,
                PostnrType.Flere => Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Flere,
                PostnrType.Fritekst => Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Fritekst,
                PostnrType.FyllingsnivaMagasin => Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Fyllingsniva_magasin,
                PostnrType.FyllingsnivaProjisert => Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Fyllingsniva_projisert,
                PostnrType.InnmatingsnivaMagasin => Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Innmatingsniva_magasin,
                PostnrType.InnmatingsnivaVass => Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Innmatingsniva_vass,
                PostnrType.KonsesjonsgrenserRegulantens_maloppgave => Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Konsesjonsgrenser_regulantens_maloppgave,
                PostnrType.Middelere_forlopsprisindeks => Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Midlere_forlopsprisindeks,
                PostnrType.Midlere_spotpris => Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Midlere_spotpris,
                PostnrType.Nedbor => Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Nedbor,
                PostnrType.Regionavgrensning => Misazo.MeldeVan.XmlSchemas.Ns34592012.nsePostnrdeltype.Regionavgrensning,
                _ => throw new Exception("Type not found"),
            };
        }

    }
}
