namespace Misazo.MeldeVan.XmlSchemas.Ns34592023{
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstProsjektProsessAvregning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstProsjektProsessPristilbud))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstProsjektProsessPrisforesporsel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstProsjektProsessProsjektdata))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstProsjektNSAvregning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstProsjektNSPristilbud))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstProsjektNSPrisforesporsel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(nstProsjektNSProsjektdata))]
    public partial class nstProsjekt
    {
        
        private string _id;
        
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
    }
}
