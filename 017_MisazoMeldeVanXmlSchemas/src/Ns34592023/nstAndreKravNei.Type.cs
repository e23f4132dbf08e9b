namespace Misazo.MeldeVan.XmlSchemas.Ns34592023
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstAndreKravNei
    {
        private nstAndreKravNeiTekst _tekst;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public nstAndreKravNeiTekst Tekst {
            get {
                return this._tekst;
            }
            set {
                this._tekst = value;
            }
        }
    }
}
