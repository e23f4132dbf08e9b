using System.ComponentModel;
namespace Misazo.MeldeVan.XmlSchemas.Ns34592023
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstDelmengde
    {
        
        private string _id;
        
        private decimal _mengde;
        
        private string _tekst;
        private System.Collections.Generic.List<nstEgenskap> _egenskaper;

        public nstDelmengde()
        {
            this._egenskaper = new System.Collections.Generic.List<nstEgenskap>();
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ID
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Egenskap", IsNullable=false)]
        public System.Collections.Generic.List<nstEgenskap> Egenskaper
        {
            get
            {
                return this._egenskaper;
            }
            set
            {
                this._egenskaper = value;
            }
        }
    }
}
