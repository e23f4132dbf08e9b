using System.ComponentModel;
namespace Misazo.MeldeVan.XmlSchemas.Ns34592023
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstPrisinfoProsjektdata : nstPrisinfo
    {
        
        private string _enhet;
        
        private decimal _mengde;
        
        private System.Collections.Generic.List<nstDelmengdeProsjektdata> _delmengder;
        
        private decimal _enhetspris;
        
        private decimal _sum;
        
        private System.Collections.Generic.List<nstAvgiftProsjektdata> _avgifter;
        
        private System.Collections.Generic.List<nstAnbyderpris> _anbyderpriser;
        
        private bool _opsjon;
        
        public nstPrisinfoProsjektdata()
        {
            this._anbyderpriser = new System.Collections.Generic.List<nstAnbyderpris>();
            this._avgifter = new System.Collections.Generic.List<nstAvgiftProsjektdata>();
            this._delmengder = new System.Collections.Generic.List<nstDelmengdeProsjektdata>();
            this._opsjon = false;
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
        public System.Collections.Generic.List<nstDelmengdeProsjektdata> Delmengder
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

        [System.Xml.Serialization.XmlArrayItemAttribute("Avgift", IsNullable=false)]
        public System.Collections.Generic.List<nstAvgiftProsjektdata> Avgifter
        {
            get
            {
                return this._avgifter;
            }
            set
            {
                this._avgifter = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Anbyderpris", IsNullable=false)]
        public System.Collections.Generic.List<nstAnbyderpris> Anbyderpriser
        {
            get
            {
                return this._anbyderpriser;
            }
            set
            {
                this._anbyderpriser = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Opsjon
        {
            get
            {
                return this._opsjon;
            }
            set
            {
                this._opsjon = value;
            }
        }
    }

}
