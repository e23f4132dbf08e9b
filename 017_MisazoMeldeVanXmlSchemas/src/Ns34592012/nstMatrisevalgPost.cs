#pragma warning disable 1591

namespace Misazo.MeldeVan.XmlSchemas.Ns34592012
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstMatrisevalgPost : nstMatrisevalg {
        
        private System.Collections.Generic.List<object> itemsField;
        
        /// <remarks/>
        public nstMatrisevalgPost() {
            this.itemsField = new System.Collections.Generic.List<object>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Delpost", typeof(nstDelpost))]
        [System.Xml.Serialization.XmlElementAttribute("Tekst", typeof(string), DataType="normalizedString")]
        public System.Collections.Generic.List<object> Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}

#pragma warning restore 1591
