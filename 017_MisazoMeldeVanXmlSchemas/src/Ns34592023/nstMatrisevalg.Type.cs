namespace Misazo.MeldeVan.XmlSchemas.Ns34592023
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstMatrisevalgDelpost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstMatrisevalgPost))]
    public partial class nstMatrisevalg
    {
        private string _stikkord;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="normalizedString")]
        public string Stikkord
        {
            get
            {
                return this._stikkord;
            }
            set
            {
                this._stikkord = value;
            }
        }
    }
}
