using System.ComponentModel;
namespace Misazo.MeldeVan.XmlSchemas.Ns34592023
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostProsessAvregning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostProsessPristilbud))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostProsessPrisforesporsel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostProsessProsjektdata))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostNSAvregning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostNSPristilbud))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostNSPrisforesporsel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostNSProsjektdata))]
    public partial class nstPost
    {
        
        private string _id;
        
        private bool _utgatt;
        
        public nstPost()
        {
            this._utgatt = false;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Utgatt
        {
            get
            {
                return this._utgatt;
            }
            set
            {
                this._utgatt = value;
            }
        }
    }

}
