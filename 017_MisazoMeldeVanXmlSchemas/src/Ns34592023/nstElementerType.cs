namespace Misazo.MeldeVan.XmlSchemas.Ns34592023{
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstElementerType
    {
        
        private List<nstElementerTypeElement> _element;

        /// <summary>
        ///nstElementerType constructor
        ///</summary>
        public nstElementerType()
        {
            this._element = new List<nstElementerTypeElement>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Element")]
        public List<nstElementerTypeElement> Element
        {
            get
            {
                return this._element;
            }
            set
            {
                this._element = value;
            }
        }
    }
}
