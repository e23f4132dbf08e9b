// NS 3459 types the code uses and no generated file declared. Enumerations list the values the code uses; where it uses none
// (nseAvgifttype, nseRolletype, nseKodetypeProsess, nstKrav*Gruppe/Overskrift, nstAndreKrav*Tekst) one value stands in, because
// XmlSerializer cannot map an enumeration without values. The schema files with the full lists are not in the repository.
namespace Misazo.MeldeVan.XmlSchemas.Ns34592009 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public enum nseVersjon {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3.0")]
        NS3459v30,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4.0")]
        NS3459v40,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2009")]
        NS3459v2009,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public enum nseStruktur {
        
        /// <remarks/>
        Hierarkisk,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public enum nseAvgifttype {
        
        /// <remarks/>
        MVA,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public enum nsePostnrdeltype {
        
        /// <remarks/>
        Løpenr,
        
        /// <remarks/>
        Element,
        
        /// <remarks/>
        Underelement,
        
        /// <remarks/>
        del,
        
        /// <remarks/>
        Underdel,
        
        /// <remarks/>
        Kategori,
        
        /// <remarks/>
        Underkategori,
        
        /// <remarks/>
        Fag,
        
        /// <remarks/>
        Arbeidstype,
        
        /// <remarks/>
        Post_kapittel,
        
        /// <remarks/>
        underkapittel,
        
        /// <remarks/>
        Gruppe,
        
        /// <remarks/>
        Undergruppe,
        
        /// <remarks/>
        Delsystem,
        
        /// <remarks/>
        Tegningsdel,
        
        /// <remarks/>
        Delemne,
        
        /// <remarks/>
        Hovedavdeling,
        
        /// <remarks/>
        Sekvens,
        
        /// <remarks/>
        Posisjon,
        
        /// <remarks/>
        Operasjon,
        
        /// <remarks/>
        Ressurstype,
        
        /// <remarks/>
        Avdeling,
        
        /// <remarks/>
        Underavdeling,
        
        /// <remarks/>
        Hovedpostgruppe,
        
        /// <remarks/>
        MaksNivaer,
        
        /// <remarks/>
        Postgruppe1,
        
        /// <remarks/>
        Postgruppe2,
        
        /// <remarks/>
        Postgruppe3,
        
        /// <remarks/>
        Postgruppe4,
        
        /// <remarks/>
        Postgruppe5,
        
        /// <remarks/>
        Postgruppe6,
        
        /// <remarks/>
        Postgruppe7,
        
        /// <remarks/>
        Undervisningspostgruppe,
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstFirma : nstNavnOgAdresse {
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstMottaker {
        
        private nstPerson personField;
        
        private nstFirma firmaField;
        
        public nstPerson Person {
            get {
                return this.personField;
            }
            set {
                this.personField = value;
            }
        }
        
        public nstFirma Firma {
            get {
                return this.firmaField;
            }
            set {
                this.firmaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstProsjektListe {
        
        private System.Collections.Generic.List<nstProsjektNS> prosjektNSField;
        
        private System.Collections.Generic.List<nstProsjektProsess> prosjektProsessField;
        
        public nstProsjektListe() {
            this.prosjektProsessField = new System.Collections.Generic.List<nstProsjektProsess>();
            this.prosjektNSField = new System.Collections.Generic.List<nstProsjektNS>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProsjektNS")]
        public System.Collections.Generic.List<nstProsjektNS> ProsjektNS {
            get {
                return this.prosjektNSField;
            }
            set {
                this.prosjektNSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProsjektProsess")]
        public System.Collections.Generic.List<nstProsjektProsess> ProsjektProsess {
            get {
                return this.prosjektProsessField;
            }
            set {
                this.prosjektProsessField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstProsjektNS {
        
        private string iDField;
        
        private string navnField;
        
        private string beskrivelseField;
        
        private string valutaField;
        
        private System.Collections.Generic.List<nstProsjektdeltaker> prosjektdeltakereField;
        
        private System.Collections.Generic.List<nstAnbyder> anbydereField;
        
        private nstPostnrplan postnrplanField;
        
        private System.Collections.Generic.List<nstEgenskap> egenskaperField;
        
        private object itemField;
        
        public nstProsjektNS() {
            this.egenskaperField = new System.Collections.Generic.List<nstEgenskap>();
            this.anbydereField = new System.Collections.Generic.List<nstAnbyder>();
            this.prosjektdeltakereField = new System.Collections.Generic.List<nstProsjektdeltaker>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Navn {
            get {
                return this.navnField;
            }
            set {
                this.navnField = value;
            }
        }
        
        public string Beskrivelse {
            get {
                return this.beskrivelseField;
            }
            set {
                this.beskrivelseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Valuta {
            get {
                return this.valutaField;
            }
            set {
                this.valutaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Prosjektdeltaker", IsNullable=false)]
        public System.Collections.Generic.List<nstProsjektdeltaker> Prosjektdeltakere {
            get {
                return this.prosjektdeltakereField;
            }
            set {
                this.prosjektdeltakereField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Anbyder", IsNullable=false)]
        public System.Collections.Generic.List<nstAnbyder> Anbydere {
            get {
                return this.anbydereField;
            }
            set {
                this.anbydereField = value;
            }
        }
        
        public nstPostnrplan Postnrplan {
            get {
                return this.postnrplanField;
            }
            set {
                this.postnrplanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Egenskap", IsNullable=false)]
        public System.Collections.Generic.List<nstEgenskap> Egenskaper {
            get {
                return this.egenskaperField;
            }
            set {
                this.egenskaperField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Avregning", typeof(nstInnholdNSAvregning))]
        [System.Xml.Serialization.XmlElementAttribute("Prisforesporsel", typeof(nstInnholdNSPrisforesporsel))]
        [System.Xml.Serialization.XmlElementAttribute("Pristilbud", typeof(nstInnholdNSPristilbud))]
        [System.Xml.Serialization.XmlElementAttribute("Prosjektdata", typeof(nstInnholdNSProsjektdata))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstProsjektProsess {
        
        private string iDField;
        
        private string navnField;
        
        private string beskrivelseField;
        
        private string valutaField;
        
        private System.Collections.Generic.List<nstProsjektdeltaker> prosjektdeltakereField;
        
        private System.Collections.Generic.List<nstAnbyder> anbydereField;
        
        private nstPostnrplan postnrplanField;
        
        private System.Collections.Generic.List<nstEgenskap> egenskaperField;
        
        private object itemField;
        
        public nstProsjektProsess() {
            this.egenskaperField = new System.Collections.Generic.List<nstEgenskap>();
            this.anbydereField = new System.Collections.Generic.List<nstAnbyder>();
            this.prosjektdeltakereField = new System.Collections.Generic.List<nstProsjektdeltaker>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Navn {
            get {
                return this.navnField;
            }
            set {
                this.navnField = value;
            }
        }
        
        public string Beskrivelse {
            get {
                return this.beskrivelseField;
            }
            set {
                this.beskrivelseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Valuta {
            get {
                return this.valutaField;
            }
            set {
                this.valutaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Prosjektdeltaker", IsNullable=false)]
        public System.Collections.Generic.List<nstProsjektdeltaker> Prosjektdeltakere {
            get {
                return this.prosjektdeltakereField;
            }
            set {
                this.prosjektdeltakereField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Anbyder", IsNullable=false)]
        public System.Collections.Generic.List<nstAnbyder> Anbydere {
            get {
                return this.anbydereField;
            }
            set {
                this.anbydereField = value;
            }
        }
        
        public nstPostnrplan Postnrplan {
            get {
                return this.postnrplanField;
            }
            set {
                this.postnrplanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Egenskap", IsNullable=false)]
        public System.Collections.Generic.List<nstEgenskap> Egenskaper {
            get {
                return this.egenskaperField;
            }
            set {
                this.egenskaperField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Avregning", typeof(nstInnholdProsessAvregning))]
        [System.Xml.Serialization.XmlElementAttribute("Prisforesporsel", typeof(nstInnholdProsessPrisforesporsel))]
        [System.Xml.Serialization.XmlElementAttribute("Pristilbud", typeof(nstInnholdProsessPristilbud))]
        [System.Xml.Serialization.XmlElementAttribute("Prosjektdata", typeof(nstInnholdProsessProsjektdata))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstProsjektdeltaker {
        
        private nstPerson personField;
        
        private nstFirma firmaField;
        
        public nstPerson Person {
            get {
                return this.personField;
            }
            set {
                this.personField = value;
            }
        }
        
        public nstFirma Firma {
            get {
                return this.firmaField;
            }
            set {
                this.firmaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstAnbyder {
        
        private string iDField;
        
        private nstPerson personField;
        
        private nstFirma firmaField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }
        
        public nstPerson Person {
            get {
                return this.personField;
            }
            set {
                this.personField = value;
            }
        }
        
        public nstFirma Firma {
            get {
                return this.firmaField;
            }
            set {
                this.firmaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPostnrplan {
        
        private nseStruktur strukturField;
        
        private System.Collections.Generic.List<nstPostnrdelType> postnrdelTyperField;
        
        private System.Collections.Generic.List<nstPostnrdelKode> postnrdelKoderField;
        
        public nstPostnrplan() {
            this.postnrdelKoderField = new System.Collections.Generic.List<nstPostnrdelKode>();
            this.postnrdelTyperField = new System.Collections.Generic.List<nstPostnrdelType>();
        }
        
        public nseStruktur Struktur {
            get {
                return this.strukturField;
            }
            set {
                this.strukturField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PostnrdelType", IsNullable=false)]
        public System.Collections.Generic.List<nstPostnrdelType> PostnrdelTyper {
            get {
                return this.postnrdelTyperField;
            }
            set {
                this.postnrdelTyperField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PostnrdelKode", IsNullable=false)]
        public System.Collections.Generic.List<nstPostnrdelKode> PostnrdelKoder {
            get {
                return this.postnrdelKoderField;
            }
            set {
                this.postnrdelKoderField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPostnrdelType {
        
        private nsePostnrdeltype typeField;
        
        private string navnField;
        
        private bool numeriskField;
        
        private string minLengdeField;
        
        private string maksLengdeField;
        
        private string ulovligeTegnField;
        
        private string skilletegnForanField;
        
        public nsePostnrdeltype Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Navn {
            get {
                return this.navnField;
            }
            set {
                this.navnField = value;
            }
        }
        
        public bool Numerisk {
            get {
                return this.numeriskField;
            }
            set {
                this.numeriskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string MinLengde {
            get {
                return this.minLengdeField;
            }
            set {
                this.minLengdeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string MaksLengde {
            get {
                return this.maksLengdeField;
            }
            set {
                this.maksLengdeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string UlovligeTegn {
            get {
                return this.ulovligeTegnField;
            }
            set {
                this.ulovligeTegnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SkilletegnForan {
            get {
                return this.skilletegnForanField;
            }
            set {
                this.skilletegnForanField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPostnrdelKode {
        
        private nsePostnrdeltype typeField;
        
        private string kodeField;
        
        private string navnField;
        
        private System.Collections.Generic.List<nstPostnrdelKode> postnrdelKoderField;
        
        public nstPostnrdelKode() {
            this.postnrdelKoderField = new System.Collections.Generic.List<nstPostnrdelKode>();
        }
        
        public nsePostnrdeltype Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Kode {
            get {
                return this.kodeField;
            }
            set {
                this.kodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Navn {
            get {
                return this.navnField;
            }
            set {
                this.navnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PostnrdelKode", IsNullable=false)]
        public System.Collections.Generic.List<nstPostnrdelKode> PostnrdelKoder {
            get {
                return this.postnrdelKoderField;
            }
            set {
                this.postnrdelKoderField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstInnholdNSAvregning {
        
        private System.DateTime avregningsdatoField;
        
        private System.Collections.Generic.List<nstPostNSAvregning> postField;
        
        public nstInnholdNSAvregning() {
            this.postField = new System.Collections.Generic.List<nstPostNSAvregning>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Avregningsdato {
            get {
                return this.avregningsdatoField;
            }
            set {
                this.avregningsdatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Post")]
        public System.Collections.Generic.List<nstPostNSAvregning> Post {
            get {
                return this.postField;
            }
            set {
                this.postField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstInnholdNSPrisforesporsel {
        
        private System.Collections.Generic.List<nstPostNSPrisforesporsel> postField;
        
        public nstInnholdNSPrisforesporsel() {
            this.postField = new System.Collections.Generic.List<nstPostNSPrisforesporsel>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Post")]
        public System.Collections.Generic.List<nstPostNSPrisforesporsel> Post {
            get {
                return this.postField;
            }
            set {
                this.postField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstInnholdNSPristilbud {
        
        private System.Collections.Generic.List<nstPostNSPristilbud> postField;
        
        public nstInnholdNSPristilbud() {
            this.postField = new System.Collections.Generic.List<nstPostNSPristilbud>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Post")]
        public System.Collections.Generic.List<nstPostNSPristilbud> Post {
            get {
                return this.postField;
            }
            set {
                this.postField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstInnholdNSProsjektdata {
        
        private System.Collections.Generic.List<nstPostNSProsjektdata> postField;
        
        public nstInnholdNSProsjektdata() {
            this.postField = new System.Collections.Generic.List<nstPostNSProsjektdata>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Post")]
        public System.Collections.Generic.List<nstPostNSProsjektdata> Post {
            get {
                return this.postField;
            }
            set {
                this.postField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstInnholdProsessPrisforesporsel {
        
        private System.Collections.Generic.List<nstPostProsessPrisforesporsel> postField;
        
        public nstInnholdProsessPrisforesporsel() {
            this.postField = new System.Collections.Generic.List<nstPostProsessPrisforesporsel>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Post")]
        public System.Collections.Generic.List<nstPostProsessPrisforesporsel> Post {
            get {
                return this.postField;
            }
            set {
                this.postField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstInnholdProsessPristilbud {
        
        private System.Collections.Generic.List<nstPostProsessPristilbud> postField;
        
        public nstInnholdProsessPristilbud() {
            this.postField = new System.Collections.Generic.List<nstPostProsessPristilbud>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Post")]
        public System.Collections.Generic.List<nstPostProsessPristilbud> Post {
            get {
                return this.postField;
            }
            set {
                this.postField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstInnholdProsessProsjektdata {
        
        private System.Collections.Generic.List<nstPostProsessProsjektdata> postField;
        
        public nstInnholdProsessProsjektdata() {
            this.postField = new System.Collections.Generic.List<nstPostProsessProsjektdata>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Post")]
        public System.Collections.Generic.List<nstPostProsessProsjektdata> Post {
            get {
                return this.postField;
            }
            set {
                this.postField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostNSAvregning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostNSPristilbud))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostNSPrisforesporsel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostNSProsjektdata))]
    public class nstPostNS : nstPost {
        
        private nstKodeProsess kodeField;
        
        private nstTilleggskode tilleggskodeField;
        
        private nstTekst overskriftField;
        
        private nstTekst tekstField;
        
        private nstTekst kommentarField;
        
        private nstTekst internKommentarField;
        
        public nstKodeProsess Kode {
            get {
                return this.kodeField;
            }
            set {
                this.kodeField = value;
            }
        }
        
        public nstTilleggskode Tilleggskode {
            get {
                return this.tilleggskodeField;
            }
            set {
                this.tilleggskodeField = value;
            }
        }
        
        public nstTekst Overskrift {
            get {
                return this.overskriftField;
            }
            set {
                this.overskriftField = value;
            }
        }
        
        public nstTekst Tekst {
            get {
                return this.tekstField;
            }
            set {
                this.tekstField = value;
            }
        }
        
        public nstTekst Kommentar {
            get {
                return this.kommentarField;
            }
            set {
                this.kommentarField = value;
            }
        }
        
        public nstTekst InternKommentar {
            get {
                return this.internKommentarField;
            }
            set {
                this.internKommentarField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPostNSAvregning : nstPostNS {
        
        private nstPrisinfoAvregning prisinfoField;
        
        public nstPrisinfoAvregning Prisinfo {
            get {
                return this.prisinfoField;
            }
            set {
                this.prisinfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPostNSPrisforesporsel : nstPostNS {
        
        private nstPrisinfoPrisforesporsel prisinfoField;
        
        public nstPrisinfoPrisforesporsel Prisinfo {
            get {
                return this.prisinfoField;
            }
            set {
                this.prisinfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPostNSPristilbud : nstPostNS {
        
        private nstPrisinfoPristilbud prisinfoField;
        
        public nstPrisinfoPristilbud Prisinfo {
            get {
                return this.prisinfoField;
            }
            set {
                this.prisinfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPostNSProsjektdata : nstPostNS {
        
        private nstPrisinfoProsjektdata prisinfoField;
        
        public nstPrisinfoProsjektdata Prisinfo {
            get {
                return this.prisinfoField;
            }
            set {
                this.prisinfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPostProsessPrisforesporsel : nstPostProsess {
        
        private nstPrisinfoPrisforesporsel prisinfoField;
        
        public nstPrisinfoPrisforesporsel Prisinfo {
            get {
                return this.prisinfoField;
            }
            set {
                this.prisinfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPostProsessPristilbud : nstPostProsess {
        
        private nstPrisinfoPristilbud prisinfoField;
        
        public nstPrisinfoPristilbud Prisinfo {
            get {
                return this.prisinfoField;
            }
            set {
                this.prisinfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPostProsessProsjektdata : nstPostProsess {
        
        private nstPrisinfoProsjektdata prisinfoField;
        
        public nstPrisinfoProsjektdata Prisinfo {
            get {
                return this.prisinfoField;
            }
            set {
                this.prisinfoField = value;
            }
        }
    }
}
