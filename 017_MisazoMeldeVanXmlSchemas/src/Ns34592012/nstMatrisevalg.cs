#pragma warning disable 1591

namespace Misazo.MeldeVan.XmlSchemas.Ns34592012
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstMatrisevalgDelpost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstMatrisevalgPost))]
    public class nstMatrisevalg {
        
        private string stikkordField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="normalizedString")]
        public string Stikkord {
            get {
                return this.stikkordField;
            }
            set {
                this.stikkordField = value;
            }
        }
    }
}

#pragma warning restore 1591
