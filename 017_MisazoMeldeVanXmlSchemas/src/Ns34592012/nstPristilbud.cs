#pragma warning disable 1591

namespace Misazo.MeldeVan.XmlSchemas.Ns34592012
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPristilbud {
        
        private nstGenerelt genereltField;
        
        private nstProsjekt itemField;
        
        /// <remarks/>
        public nstGenerelt Generelt {
            get {
                return this.genereltField;
            }
            set {
                this.genereltField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProsjektNS", typeof(nstProsjektNSPristilbud))]
        [System.Xml.Serialization.XmlElementAttribute("ProsjektProsess", typeof(nstProsjektProsessPristilbud))]
        public nstProsjekt Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}

#pragma warning restore 1591
