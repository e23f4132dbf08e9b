namespace Misazo.MeldeVan.XmlSchemas.Ns34592012
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    [System.Xml.Serialization.XmlRootAttribute("NS3459", Namespace="http://www.standard.no/ns3459", IsNullable=false)]
    public partial class Ns3459 {

        private object itemField;

        private nseVersjon versjonField;

        [System.Xml.Serialization.XmlElementAttribute("Avregning", typeof(nstAvregning))]
        [System.Xml.Serialization.XmlElementAttribute("Prisforesporsel", typeof(nstPrisforesporsel))]
        [System.Xml.Serialization.XmlElementAttribute("Pristilbud", typeof(nstPristilbud))]
        [System.Xml.Serialization.XmlElementAttribute("Prosjektdata", typeof(nstProsjektdata))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("schemaLocation", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiSchemaLocation = "http://www.standard.no/ns3459 http://www.standard.no/ns3459/ns3459-2012.xsd";
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstAvregning {
        
        private nstGenerelt genereltField;

        private nstProsjekt itemField;
        
        public nstGenerelt Generelt {
            get {
                return this.genereltField;
            }
            set {
                this.genereltField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProsjektNS", typeof(nstProsjektNSAvregning))]
        [System.Xml.Serialization.XmlElementAttribute("ProsjektProsess", typeof(nstProsjektProsessAvregning))]
        public nstProsjekt Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstGenerelt {
        
        private System.DateTime datoField;
        
        private string informasjonField;
        
        private nstAvsender avsenderField;
        
        private nstMottaker mottakerField;
        
        private string programNavnField;
        
        private string programVersjonField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ProgramNavn {
            get {
                return this.programNavnField;
            }
            set {
                this.programNavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ProgramVersjon {
            get {
                return this.programVersjonField;
            }
            set {
                this.programVersjonField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstAvsender {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstPerson : nstNavnOgAdresse {
        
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
}
