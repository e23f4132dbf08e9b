namespace Misazo.MeldeVan.XmlSchemas.Ns34592023
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstStikkordvalg
    {
        private string _tekst;
        
        private string _stikkord;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Tekst
        {
            get
            {
                return this._tekst;
            }
            set
            {
                this._tekst = value;
            }
        }
        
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
