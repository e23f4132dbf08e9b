namespace Misazo.MeldeVan.XmlSchemas.Ns34592023
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstAndreKravJa
    {
        
        private nstKrav0 _krav0;
        
        private nstKravA _kravA;
        
        private nstKravB _kravB;
        
        private nstKravC _kravC;
        
        private nstKravD _kravD;
        
        private nstKravE _kravE;
        
        private nstKravX _kravX;
        
        private nstAndreKravJaTekst _tekst;

        public nstKrav0 Krav0
        {
            get
            {
                return this._krav0;
            }
            set
            {
                this._krav0 = value;
            }
        }

        public nstKravA KravA
        {
            get
            {
                return this._kravA;
            }
            set
            {
                this._kravA = value;
            }
        }

        public nstKravB KravB
        {
            get
            {
                return this._kravB;
            }
            set
            {
                this._kravB = value;
            }
        }

        public nstKravC KravC
        {
            get
            {
                return this._kravC;
            }
            set
            {
                this._kravC = value;
            }
        }

        public nstKravD KravD
        {
            get
            {
                return this._kravD;
            }
            set
            {
                this._kravD = value;
            }
        }

        public nstKravE KravE
        {
            get
            {
                return this._kravE;
            }
            set
            {
                this._kravE = value;
            }
        }

        public nstKravX KravX
        {
            get
            {
                return this._kravX;
            }
            set
            {
                this._kravX = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public nstAndreKravJaTekst Tekst {
            get {
                return this._tekst;
            }
            set {
                this._tekst = value;
            }
        }
    }

}
