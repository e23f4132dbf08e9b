using System.ComponentModel;
namespace Misazo.MeldeVan.XmlSchemas.Ns34592023
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPrisinfoAvregning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPrisinfoPristilbud))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPrisinfoPrisforesporsel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPrisinfoProsjektdata))]
    public partial class nstPrisinfo
    {
        private string _alternativID;
        
        private string _valuta;
        
        private string _mengderegel;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string AlternativID
        {
            get
            {
                return this._alternativID;
            }
            set
            {
                this._alternativID = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Valuta
        {
            get
            {
                return this._valuta;
            }
            set
            {
                this._valuta = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Mengderegel
        {
            get
            {
                return this._mengderegel;
            }
            set
            {
                this._mengderegel = value;
            }
        }
    }
}
