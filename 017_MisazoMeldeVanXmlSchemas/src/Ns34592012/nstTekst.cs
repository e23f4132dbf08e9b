#pragma warning disable 1591

namespace Misazo.MeldeVan.XmlSchemas.Ns34592012
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstTekst {
        
        private string uformatertField;
        
        private string rTFField;
        
        private string hTMLField;
        
        private nseTekstformat originalFormatField;
        
        /// <remarks/>
        public nstTekst() {
            this.originalFormatField = nseTekstformat.Uformatert;
        }
        
        /// <remarks/>
        public string Uformatert {
            get {
                return this.uformatertField;
            }
            set {
                this.uformatertField = value;
            }
        }
        
        /// <remarks/>
        public string RTF {
            get {
                return this.rTFField;
            }
            set {
                this.rTFField = value;
            }
        }
        
        /// <remarks/>
        public string HTML {
            get {
                return this.hTMLField;
            }
            set {
                this.hTMLField = value;
            }
        }
        
        /// <remarks/>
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
}

#pragma warning restore 1591
