// NS 3459 types the code uses and no generated file declared. Enumerations list the values the code uses; where it uses none
// (nseAvgifttype, nseRolletype, nseKodetypeProsess, nstKrav*Gruppe/Overskrift, nstAndreKrav*Tekst) one value stands in, because
// XmlSerializer cannot map an enumeration without values. The schema files with the full lists are not in the repository.
#pragma warning disable 1591

namespace Misazo.MeldeVan.XmlSchemas.Ns34592012
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public enum nseVersjon {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2011")]
        Item2011,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2012")]
        Item2012,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2019")]
        Item2019,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2021")]
        Item2021,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public enum nseTekstformat {
        
        /// <remarks/>
        Uformatert,
        
        /// <remarks/>
        RTF,
        
        /// <remarks/>
        HTML,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public enum nseStruktur {
        
        /// <remarks/>
        Hierarkisk,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public enum nseRolletype {
        
        /// <remarks/>
        Byggherre,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public enum nseAvgifttype {
        
        /// <remarks/>
        MVA,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public enum nsePostnrdeltype {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("00")]
        Item00,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("000")]
        Item000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0000")]
        Item0000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("00000")]
        Item00000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0000A00")]
        Item0000A00,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0000A00A0")]
        Item0000A00A0,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("000A0")]
        Item000A0,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("00A0")]
        Item00A0,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0A0")]
        Item0A0,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("123")]
        Item123,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1234")]
        Item1234,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12345")]
        Item12345,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12A0")]
        Item12A0,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12A0A0")]
        Item12A0A0,
        
        /// <remarks/>
        NasjonalPostKategori,
        
        /// <remarks/>
        Fag,
        
        /// <remarks/>
        Elementtype,
        
        /// <remarks/>
        Bygningsdel,
        
        /// <remarks/>
        CuTypeElNr,
        
        /// <remarks/>
        Tiltakstype1,
        
        /// <remarks/>
        Tiltakstype2,
        
        /// <remarks/>
        TfmType,
        
        /// <remarks/>
        TfmElNr,
        
        /// <remarks/>
        Besiktningsprogram,
        
        /// <remarks/>
        Komponent,
        
        /// <remarks/>
        Belop,
        
        /// <remarks/>
        Tilstand,
        
        /// <remarks/>
        Level,
        
        /// <remarks/>
        NccsSkadeTiltakskode,
        
        /// <remarks/>
        Matrise,
        
        /// <remarks/>
        Energiforbruk,
        
        /// <remarks/>
        Energimengde,
        
        /// <remarks/>
        Energimengde_maks,
        
        /// <remarks/>
        Energimengde_minimum,
        
        /// <remarks/>
        Energipris,
        
        /// <remarks/>
        Flere,
        
        /// <remarks/>
        Fritekst,
        
        /// <remarks/>
        Fyllingsniva_magasin,
        
        /// <remarks/>
        Fyllingsniva_projisert,
        
        /// <remarks/>
        Innmatingsniva_magasin,
        
        /// <remarks/>
        Innmatingsniva_vass,
        
        /// <remarks/>
        Konsesjonsgrenser_regulantens_maloppgave,
        
        /// <remarks/>
        Midlere_forlopsprisindeks,
        
        /// <remarks/>
        Midlere_spotpris,
        
        /// <remarks/>
        Nedbor,
        
        /// <remarks/>
        Regionavgrensning,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstKravAGruppe {
        
        /// <remarks/>
        A,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstKravAOverskrift {
        
        /// <remarks/>
        KravA,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstKravBGruppe {
        
        /// <remarks/>
        B,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstKravBOverskrift {
        
        /// <remarks/>
        KravB,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstKravCGruppe {
        
        /// <remarks/>
        C,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstKravCOverskrift {
        
        /// <remarks/>
        KravC,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstKravDGruppe {
        
        /// <remarks/>
        D,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstKravDOverskrift {
        
        /// <remarks/>
        KravD,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstKravEGruppe {
        
        /// <remarks/>
        E,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstKravEOverskrift {
        
        /// <remarks/>
        KravE,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstKravXGruppe {
        
        /// <remarks/>
        X,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstKravXOverskrift {
        
        /// <remarks/>
        KravX,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstAndreKravJaTekst {
        
        /// <remarks/>
        Ja,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public enum nstAndreKravNeiTekst {
        
        /// <remarks/>
        Nei,
    }
}

#pragma warning restore 1591
