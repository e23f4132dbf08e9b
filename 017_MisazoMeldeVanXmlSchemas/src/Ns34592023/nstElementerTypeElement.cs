namespace Misazo.MeldeVan.XmlSchemas.Ns34592023{
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public partial class nstElementerTypeElement
    {
        
        private string _id;

        /// <summary>
        ///nstElementerTypeElement constructor
        ///</summary>
        public nstElementerTypeElement()
        {
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="normalizedString")]
        public string ID
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }
    }
}
