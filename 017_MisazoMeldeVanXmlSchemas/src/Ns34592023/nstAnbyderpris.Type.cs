namespace Misazo.MeldeVan.XmlSchemas.Ns34592023
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstAnbyderpris
    {
        
        private string _anbyderID;
        
        private decimal _enhetspris;

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string AnbyderID
        {
            get
            {
                return this._anbyderID;
            }
            set
            {
                this._anbyderID = value;
            }
        }

        public decimal Enhetspris
        {
            get
            {
                return this._enhetspris;
            }
            set
            {
                this._enhetspris = value;
            }
        }
    }

}
