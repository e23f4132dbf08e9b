#pragma warning disable 1591

namespace Misazo.MeldeVan.XmlSchemas.Ns34592012
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPostnrdelKode {
        
        private nsePostnrdeltype typeField;
        
        private string kodeField;
        
        private string navnField;
        
        private string beskrivelseField;
        
        private bool alminneligDelField;
        
        private System.Collections.Generic.List<nstPostnrdelKode> postnrdelKoderField;
        
        /// <remarks/>
        public nstPostnrdelKode() {
            this.postnrdelKoderField = new System.Collections.Generic.List<nstPostnrdelKode>();
            this.alminneligDelField = false;
        }
        
        /// <remarks/>
        public nsePostnrdeltype Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Kode {
            get {
                return this.kodeField;
            }
            set {
                this.kodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Navn {
            get {
                return this.navnField;
            }
            set {
                this.navnField = value;
            }
        }
        
        /// <remarks/>
        public string Beskrivelse {
            get {
                return this.beskrivelseField;
            }
            set {
                this.beskrivelseField = value;
            }
        }
        
        /// <remarks/>
        public bool AlminneligDel {
            get {
                return this.alminneligDelField;
            }
            set {
                this.alminneligDelField = value;
            }
        }
        
        /// <remarks/>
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
}

#pragma warning restore 1591
