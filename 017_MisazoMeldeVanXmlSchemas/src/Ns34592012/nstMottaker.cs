namespace Misazo.MeldeVan.XmlSchemas.Ns34592012
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml.Serialization;

    
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstMottaker {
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
}
