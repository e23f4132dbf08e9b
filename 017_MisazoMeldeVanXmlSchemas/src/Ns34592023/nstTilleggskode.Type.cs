using System.ComponentModel;
namespace Misazo.MeldeVan.XmlSchemas.Ns34592023
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstTilleggskode
    {
        private string _id;
        
        private string _type;
        
        private bool _leggesTil;
        
        private nstTekst _tekst;

        public nstTilleggskode()
        {
            this._leggesTil = false;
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

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Type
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


        public bool LeggesTil
        {
            get
            {
                return this._leggesTil;
            }
            set
            {
                this._leggesTil = value;
            }
        }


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
    }
}
