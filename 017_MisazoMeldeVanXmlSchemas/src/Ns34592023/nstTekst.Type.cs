using System.ComponentModel;
namespace Misazo.MeldeVan.XmlSchemas.Ns34592023
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstTekst
    {
        private string _uformatert;
        
        private string _rTF;
        
        private string _hTML;
        
        private nseTekstformat _originalFormat;

        public nstTekst()
        {
            this._originalFormat = nseTekstformat.Uformatert;
        }
        public string Uformatert
        {
            get
            {
                return this._uformatert;
            }
            set
            {
                this._uformatert = value;
            }
        }

        public string RTF
        {
            get
            {
                return this._rTF;
            }
            set
            {
                this._rTF = value;
            }
        }

        public string HTML
        {
            get
            {
                return this._hTML;
            }
            set
            {
                this._hTML = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(nseTekstformat.Uformatert)]
        public nseTekstformat OriginalFormat
        {
            get
            {
                return this._originalFormat;
            }
            set
            {
                this._originalFormat = value;
            }
        }
    }

}
