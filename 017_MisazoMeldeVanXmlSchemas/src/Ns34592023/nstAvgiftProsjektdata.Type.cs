namespace Misazo.MeldeVan.XmlSchemas.Ns34592023
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstAvgiftProsjektdata
    {
        
        private nseAvgifttype _type;
        
        private decimal _andel;
        
        private decimal _sats;

        public nseAvgifttype Type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }

        public decimal Andel
        {
            get
            {
                return this._andel;
            }
            set
            {
                this._andel = value;
            }
        }

        public decimal Sats
        {
            get
            {
                return this._sats;
            }
            set
            {
                this._sats = value;
            }
        }
    }

}
