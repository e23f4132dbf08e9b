namespace Misazo.MeldeVan.XmlSchemas.Ns34592023
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstKravD
    {
        
        private nstTekst _tekst;
        
        private nstKravDGruppe _gruppe;
        
        private nstKravDOverskrift _overskrift;

        public nstTekst Tekst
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public nstKravDGruppe Gruppe
        {
            get
            {
                return this._gruppe;
            }
            set
            {
                this._gruppe = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public nstKravDOverskrift Overskrift
        {
            get
            {
                return this._overskrift;
            }
            set
            {
                this._overskrift = value;
            }
        }
    }

}
