namespace Misazo.MeldeVan.XmlSchemas.Ns34592012 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.standard.no/ns3459", IsNullable=true)]
    public class nstAnbyderprisListe {
        
        private System.Collections.Generic.List<nstAnbyderpris> anbyderprisField;
        public nstAnbyderprisListe() {
            this.anbyderprisField = new System.Collections.Generic.List<nstAnbyderpris>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Anbyderpris")]
        public System.Collections.Generic.List<nstAnbyderpris> Anbyderpris {
            get {
                return this.anbyderprisField;
            }
            set {
                this.anbyderprisField = value;
            }
        }
    }
}

namespace Misazo.MeldeVan.XmlSchemas.Ns34592009 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    [System.Xml.Serialization.XmlRootAttribute("NS3459", Namespace="http://www.standard.no/ns3459", IsNullable=false)]
    public class Ns3459 {
        
        private nstGenerelt genereltField;
        private nstProsjektListe prosjekterField;
        private nseVersjon versjonField;
        
        public nstGenerelt Generelt {
            get {
                return this.genereltField;
            }
            set {
                this.genereltField = value;
            }
        }
        
        public nstProsjektListe Prosjekter {
            get {
                return this.prosjekterField;
            }
            set {
                this.prosjekterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public nseVersjon Versjon {
            get {
                return this.versjonField;
            }
            set {
                this.versjonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string schemaLocation = "http://www.standard.no/ns3459 ns3459.xsd";
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstGenerelt {
        
        private System.DateTime datoField;
        
        private string informasjonField;
        
        private nstAvsender avsenderField;
        
        private nstMottaker mottakerField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Dato {
            get {
                return this.datoField;
            }
            set {
                this.datoField = value;
            }
        }
        
        public string Informasjon {
            get {
                return this.informasjonField;
            }
            set {
                this.informasjonField = value;
            }
        }
        
        public nstAvsender Avsender {
            get {
                return this.avsenderField;
            }
            set {
                this.avsenderField = value;
            }
        }
        
        public nstMottaker Mottaker {
            get {
                return this.mottakerField;
            }
            set {
                this.mottakerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstAvsender {
        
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
    public class nstPerson : nstNavnOgAdresse {
        
        private string stillingField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Stilling {
            get {
                return this.stillingField;
            }
            set {
                this.stillingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstFirma))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPerson))]
    public class nstNavnOgAdresse {
        
        private string navnField;
        
        private string gateadresseField;
        
        private string postadresseField;
        
        private string postnrField;
        
        private string poststedField;
        
        private string landField;
        
        private string telefonField;
        
        private string telefaxField;
        
        private string epostField;
        
        private string webField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Navn {
            get {
                return this.navnField;
            }
            set {
                this.navnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Gateadresse {
            get {
                return this.gateadresseField;
            }
            set {
                this.gateadresseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Postadresse {
            get {
                return this.postadresseField;
            }
            set {
                this.postadresseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Postnr {
            get {
                return this.postnrField;
            }
            set {
                this.postnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Poststed {
            get {
                return this.poststedField;
            }
            set {
                this.poststedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Land {
            get {
                return this.landField;
            }
            set {
                this.landField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Telefon {
            get {
                return this.telefonField;
            }
            set {
                this.telefonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Telefax {
            get {
                return this.telefaxField;
            }
            set {
                this.telefaxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Epost {
            get {
                return this.epostField;
            }
            set {
                this.epostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string Web {
            get {
                return this.webField;
            }
            set {
                this.webField = value;
            }
        }
    }
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstInnholdProsessAvregning {
        
        private System.DateTime avregningsdatoField;
        
        private System.Collections.Generic.List<nstPostProsessAvregning> postField;
        public nstInnholdProsessAvregning() {
            this.postField = new System.Collections.Generic.List<nstPostProsessAvregning>();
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
        public System.Collections.Generic.List<nstPostProsessAvregning> Post {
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
    public class nstPostProsessAvregning : nstPostProsess {
        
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
    public class nstPrisinfoAvregning : nstPrisinfo {
        
        private string enhetField;
        
        private System.Nullable<decimal> mengdeField;
        
        private System.Collections.Generic.List<nstDelmengde> delmengderField;
        
        private System.Nullable<decimal> enhetsprisField;
        
        private System.Nullable<decimal> sumField;
        
        private decimal utfortMengdeField;
        
        private decimal utfortSumField;
        
        private System.Collections.Generic.List<nstAvgift> utfortAvgifterField;
        public nstPrisinfoAvregning() {
            this.utfortAvgifterField = new System.Collections.Generic.List<nstAvgift>();
            this.delmengderField = new System.Collections.Generic.List<nstDelmengde>();
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Enhet {
            get {
                return this.enhetField;
            }
            set {
                this.enhetField = value;
            }
        }
        
        public decimal Mengde {
            get {
                if ((this.mengdeField == null)) {
                    return 0;
                }
                else {
                    return this.mengdeField.Value;
                }
            }
            set {
                this.mengdeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MengdeSpecified {
            get {
                return this.mengdeField != null;
            }
            set {
                if ((value == false)) {
                    this.mengdeField = null;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Delmengde", IsNullable=false)]
        public System.Collections.Generic.List<nstDelmengde> Delmengder {
            get {
                return this.delmengderField;
            }
            set {
                this.delmengderField = value;
            }
        }
        
        public decimal Enhetspris {
            get {
                if ((this.enhetsprisField == null)) {
                    return 0;
                }
                else {
                    return this.enhetsprisField.Value;
                }
            }
            set {
                this.enhetsprisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnhetsprisSpecified {
            get {
                return this.enhetsprisField != null;
            }
            set {
                if ((value == false)) {
                    this.enhetsprisField = null;
                }
            }
        }
        
        public decimal Sum {
            get {
                if ((this.sumField == null)) {
                    return 0;
                }
                else {
                    return this.sumField.Value;
                }
            }
            set {
                this.sumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SumSpecified {
            get {
                return this.sumField != null;
            }
            set {
                if ((value == false)) {
                    this.sumField = null;
                }
            }
        }
        
        public decimal UtfortMengde {
            get {
                return this.utfortMengdeField;
            }
            set {
                this.utfortMengdeField = value;
            }
        }
        
        public decimal UtfortSum {
            get {
                return this.utfortSumField;
            }
            set {
                this.utfortSumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Avgift", IsNullable=false)]
        public System.Collections.Generic.List<nstAvgift> UtfortAvgifter {
            get {
                return this.utfortAvgifterField;
            }
            set {
                this.utfortAvgifterField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstDelmengde {
        
        private string idField;
        
        private decimal mengdeField;
        
        private string tekstField;
        
        private System.Collections.Generic.List<nstEgenskap> egenskaperField;
        public nstDelmengde() {
            this.egenskaperField = new System.Collections.Generic.List<nstEgenskap>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public decimal Mengde {
            get {
                return this.mengdeField;
            }
            set {
                this.mengdeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Tekst {
            get {
                return this.tekstField;
            }
            set {
                this.tekstField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstEgenskap {
        
        private string navnField;
        
        private string verdiField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Navn {
            get {
                return this.navnField;
            }
            set {
                this.navnField = value;
            }
        }
        
        public string Verdi {
            get {
                return this.verdiField;
            }
            set {
                this.verdiField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstAvgift {
        
        private nseAvgifttype typeField;
        
        private decimal andelField;
        
        private decimal satsField;

        public nseAvgifttype Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public decimal Andel {
            get {
                return this.andelField;
            }
            set {
                this.andelField = value;
            }
        }
        
        public decimal Sats {
            get {
                return this.satsField;
            }
            set {
                this.satsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPrisinfoAvregning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPrisinfoPristilbud))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPrisinfoPrisforesporsel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPrisinfoProsjektdata))]
    public class nstPrisinfo {
        
        private string alternativIDField;
        
        private string valutaField;
        
        private string mengderegelField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string AlternativID {
            get {
                return this.alternativIDField;
            }
            set {
                this.alternativIDField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Mengderegel {
            get {
                return this.mengderegelField;
            }
            set {
                this.mengderegelField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPrisinfoPristilbud : nstPrisinfo {
        
        private string enhetField;
        
        private decimal mengdeField;
        
        private System.Collections.Generic.List<nstDelmengde> delmengderField;
        
        private decimal enhetsprisField;
        
        private decimal sumField;
        
        private System.Collections.Generic.List<nstAvgift> avgifterField;
        public nstPrisinfoPristilbud() {
            this.avgifterField = new System.Collections.Generic.List<nstAvgift>();
            this.delmengderField = new System.Collections.Generic.List<nstDelmengde>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Enhet {
            get {
                return this.enhetField;
            }
            set {
                this.enhetField = value;
            }
        }
        
        public decimal Mengde {
            get {
                return this.mengdeField;
            }
            set {
                this.mengdeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Delmengde", IsNullable=false)]
        public System.Collections.Generic.List<nstDelmengde> Delmengder {
            get {
                return this.delmengderField;
            }
            set {
                this.delmengderField = value;
            }
        }
        
        public decimal Enhetspris {
            get {
                return this.enhetsprisField;
            }
            set {
                this.enhetsprisField = value;
            }
        }
        
        public decimal Sum {
            get {
                return this.sumField;
            }
            set {
                this.sumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Avgift", IsNullable=false)]
        public System.Collections.Generic.List<nstAvgift> Avgifter {
            get {
                return this.avgifterField;
            }
            set {
                this.avgifterField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPrisinfoPrisforesporsel : nstPrisinfo {
        
        private string enhetField;
        
        private decimal mengdeField;
        
        private System.Collections.Generic.List<nstDelmengde> delmengderField;
        
        private System.Collections.Generic.List<nstAvgift> avgifterField;
        public nstPrisinfoPrisforesporsel() {
            this.avgifterField = new System.Collections.Generic.List<nstAvgift>();
            this.delmengderField = new System.Collections.Generic.List<nstDelmengde>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Enhet {
            get {
                return this.enhetField;
            }
            set {
                this.enhetField = value;
            }
        }
        
        public decimal Mengde {
            get {
                return this.mengdeField;
            }
            set {
                this.mengdeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Delmengde", IsNullable=false)]
        public System.Collections.Generic.List<nstDelmengde> Delmengder {
            get {
                return this.delmengderField;
            }
            set {
                this.delmengderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Avgift", IsNullable=false)]
        public System.Collections.Generic.List<nstAvgift> Avgifter {
            get {
                return this.avgifterField;
            }
            set {
                this.avgifterField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPrisinfoProsjektdata : nstPrisinfo {
        
        private string enhetField;
        
        private decimal mengdeField;
        
        private System.Collections.Generic.List<nstDelmengde> delmengderField;
        
        private System.Nullable<decimal> enhetsprisField;
        
        private System.Nullable<decimal> sumField;
        
        private System.Collections.Generic.List<nstAvgift> avgifterField;
        
        private System.Collections.Generic.List<nstAnbyderpris> anbyderpriserField;
        public nstPrisinfoProsjektdata() {
            this.anbyderpriserField = new System.Collections.Generic.List<nstAnbyderpris>();
            this.avgifterField = new System.Collections.Generic.List<nstAvgift>();
            this.delmengderField = new System.Collections.Generic.List<nstDelmengde>();
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Enhet {
            get {
                return this.enhetField;
            }
            set {
                this.enhetField = value;
            }
        }
        
        public decimal Mengde {
            get {
                return this.mengdeField;
            }
            set {
                this.mengdeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Delmengde", IsNullable=false)]
        public System.Collections.Generic.List<nstDelmengde> Delmengder {
            get {
                return this.delmengderField;
            }
            set {
                this.delmengderField = value;
            }
        }
        
        public decimal Enhetspris {
            get {
                if ((this.enhetsprisField == null)) {
                    return 0;
                }
                else {
                    return this.enhetsprisField.Value;
                }
            }
            set {
                this.enhetsprisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnhetsprisSpecified {
            get {
                return this.enhetsprisField != null;
            }
            set {
                if ((value == false)) {
                    this.enhetsprisField = null;
                }
            }
        }
        
        public decimal Sum {
            get {
                if ((this.sumField == null)) {
                    return 0;
                }
                else {
                    return this.sumField.Value;
                }
            }
            set {
                this.sumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SumSpecified {
            get {
                return this.sumField != null;
            }
            set {
                if ((value == false)) {
                    this.sumField = null;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Avgift", IsNullable=false)]
        public System.Collections.Generic.List<nstAvgift> Avgifter {
            get {
                return this.avgifterField;
            }
            set {
                this.avgifterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Anbyderpris", IsNullable=false)]
        public System.Collections.Generic.List<nstAnbyderpris> Anbyderpriser {
            get {
                return this.anbyderpriserField;
            }
            set {
                this.anbyderpriserField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstAnbyderpris {
        
        private string anbyderIDField;
        
        private decimal enhetsprisField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string AnbyderID {
            get {
                return this.anbyderIDField;
            }
            set {
                this.anbyderIDField = value;
            }
        }
        
        public decimal Enhetspris {
            get {
                return this.enhetsprisField;
            }
            set {
                this.enhetsprisField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostProsessAvregning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostProsessPristilbud))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostProsessPrisforesporsel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostProsessProsjektdata))]
    public class nstPostProsess : nstPost {
        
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
    public class nstKodeProsess {
        
        private string idField;
        
        private string typeField;
        
        private string revisjonField;
        
        private nstTekst overskriftField;
        
        private nstTekst tekstField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYear")]
        public string Revisjon {
            get {
                return this.revisjonField;
            }
            set {
                this.revisjonField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstTekst {
        
        private string uformatertField;
        
        private string rTFField;
        
        private string hTMLField;
        
        private nseTekstformat originalFormatField;
        public nstTekst() {
            this.originalFormatField = nseTekstformat.Uformatert;
        }
        
        public string Uformatert {
            get {
                return this.uformatertField;
            }
            set {
                this.uformatertField = value;
            }
        }
        
        public string RTF {
            get {
                return this.rTFField;
            }
            set {
                this.rTFField = value;
            }
        }
        

        public string HTML {
            get {
                return this.hTMLField;
            }
            set {
                this.hTMLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(nseTekstformat.Uformatert)]
        public nseTekstformat OriginalFormat {
            get {
                return this.originalFormatField;
            }
            set {
                this.originalFormatField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstTilleggskode {
        
        private string idField;
        
        private string typeField;
        
        private bool leggesTilField;
        
        private nstTekst tekstField;
        public nstTilleggskode() {
            this.leggesTilField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public bool LeggesTil {
            get {
                return this.leggesTilField;
            }
            set {
                this.leggesTilField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostProsess))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostProsessAvregning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostProsessPristilbud))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostProsessPrisforesporsel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostProsessProsjektdata))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostNS))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostNSAvregning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostNSPristilbud))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostNSPrisforesporsel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostNSProsjektdata))]
    public class nstPost {
        
        private string idField;
        
        private string postnrField;
        
        private System.Collections.Generic.List<nstPostnrdel> postnrdelerField;
        
        private System.Collections.Generic.List<nstEgenskap> egenskaperField;
        public nstPost() {
            this.egenskaperField = new System.Collections.Generic.List<nstEgenskap>();
            this.postnrdelerField = new System.Collections.Generic.List<nstPostnrdel>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Postnr {
            get {
                return this.postnrField;
            }
            set {
                this.postnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Postnrdel", IsNullable=false)]
        public System.Collections.Generic.List<nstPostnrdel> Postnrdeler {
            get {
                return this.postnrdelerField;
            }
            set {
                this.postnrdelerField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPostnrdel {
        
        private nsePostnrdeltype typeField;
        
        private string kodeField;
        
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
    }
}
