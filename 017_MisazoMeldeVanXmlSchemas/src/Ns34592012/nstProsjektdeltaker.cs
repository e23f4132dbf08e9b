#pragma warning disable 1591

namespace Misazo.MeldeVan.XmlSchemas.Ns34592012
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstProsjektdeltaker {
        
        private nstPerson personField;
        
        private nstFirma firmaField;
        
        private System.Collections.Generic.List<nstRolle> rollerField;
        
        /// <remarks/>
        public nstProsjektdeltaker() {
            this.rollerField = new System.Collections.Generic.List<nstRolle>();
        }
        
        /// <remarks/>
        public nstPerson Person {
            get {
                return this.personField;
            }
            set {
                this.personField = value;
            }
        }
        
        /// <remarks/>
        public nstFirma Firma {
            get {
                return this.firmaField;
            }
            set {
                this.firmaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Rolle", IsNullable=false)]
        public System.Collections.Generic.List<nstRolle> Roller {
            get {
                return this.rollerField;
            }
            set {
                this.rollerField = value;
            }
        }
    }
}

#pragma warning restore 1591
