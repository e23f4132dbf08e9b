#pragma warning disable 1591

namespace Misazo.MeldeVan.XmlSchemas.Ns34592012
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPostnrplan {
        
        private nseStruktur strukturField;
        
        private System.Collections.Generic.List<nstPostnrdelType> postnrdelTyperField;
        
        private System.Collections.Generic.List<nstPostnrdelKode> postnrdelKoderField;
        
        /// <remarks/>
        public nstPostnrplan() {
            this.postnrdelKoderField = new System.Collections.Generic.List<nstPostnrdelKode>();
            this.postnrdelTyperField = new System.Collections.Generic.List<nstPostnrdelType>();
        }
        
        /// <remarks/>
        public nseStruktur Struktur {
            get {
                return this.strukturField;
            }
            set {
                this.strukturField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PostnrdelType", IsNullable=false)]
        public System.Collections.Generic.List<nstPostnrdelType> PostnrdelTyper {
            get {
                return this.postnrdelTyperField;
            }
            set {
                this.postnrdelTyperField = value;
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
