#pragma warning disable 1591

namespace Misazo.MeldeVan.XmlSchemas.Ns34592012
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstAndreKravJa {
        
        private nstKravA kravAField;
        
        private nstKravB kravBField;
        
        private nstKravC kravCField;
        
        private nstKravD kravDField;
        
        private nstKravE kravEField;
        
        private nstKravX kravXField;
        
        private nstAndreKravJaTekst tekstField;
        
        /// <remarks/>
        public nstKravA KravA {
            get {
                return this.kravAField;
            }
            set {
                this.kravAField = value;
            }
        }
        
        /// <remarks/>
        public nstKravB KravB {
            get {
                return this.kravBField;
            }
            set {
                this.kravBField = value;
            }
        }
        
        /// <remarks/>
        public nstKravC KravC {
            get {
                return this.kravCField;
            }
            set {
                this.kravCField = value;
            }
        }
        
        /// <remarks/>
        public nstKravD KravD {
            get {
                return this.kravDField;
            }
            set {
                this.kravDField = value;
            }
        }
        
        /// <remarks/>
        public nstKravE KravE {
            get {
                return this.kravEField;
            }
            set {
                this.kravEField = value;
            }
        }
        
        /// <remarks/>
        public nstKravX KravX {
            get {
                return this.kravXField;
            }
            set {
                this.kravXField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public nstAndreKravJaTekst Tekst {
            get {
                return this.tekstField;
            }
            set {
                this.tekstField = value;
            }
        }
    }
}

#pragma warning restore 1591
