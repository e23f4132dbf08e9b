namespace Misazo.MeldeVan.XmlSchemas.Ns34592023
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstPrisinfoAvregning : nstPrisinfo
    {
        
        private string _enhet;
        
        private decimal _mengde;
        
        private System.Collections.Generic.List<nstDelmengde> _delmengder;
        
        private decimal _enhetspris;
        
        private decimal _sum;
        
        private decimal _utfortMengde;
        
        private decimal _utfortSum;
        
        private System.Collections.Generic.List<nstAvgift> _utfortAvgifter;

        public nstPrisinfoAvregning()
        {
            this._utfortAvgifter = new System.Collections.Generic.List<nstAvgift>();
            this._delmengder = new System.Collections.Generic.List<nstDelmengde>();
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Enhet
        {
            get
            {
                return this._enhet;
            }
            set
            {
                this._enhet = value;
            }
        }

        public decimal Mengde
        {
            get
            {
                return this._mengde;
            }
            set
            {
                this._mengde = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Delmengde", IsNullable=false)]
        public System.Collections.Generic.List<nstDelmengde> Delmengder
        {
            get
            {
                return this._delmengder;
            }
            set
            {
                this._delmengder = value;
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

        public decimal Sum
        {
            get
            {
                return this._sum;
            }
            set
            {
                this._sum = value;
            }
        }

        public decimal UtfortMengde
        {
            get
            {
                return this._utfortMengde;
            }
            set
            {
                this._utfortMengde = value;
            }
        }

        public decimal UtfortSum
        {
            get
            {
                return this._utfortSum;
            }
            set
            {
                this._utfortSum = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Avgift", IsNullable=false)]
        public System.Collections.Generic.List<nstAvgift> UtfortAvgifter
        {
            get
            {
                return this._utfortAvgifter;
            }
            set
            {
                this._utfortAvgifter = value;
            }
        }
    }
}
