namespace Misazo.MeldeVan.XmlSchemas.Ns34592023
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstMatrisevalgDelpost : nstMatrisevalg
    {
        private string _tekst;
        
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
    }
}
