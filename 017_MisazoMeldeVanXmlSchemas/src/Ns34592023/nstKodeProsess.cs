namespace Misazo.MeldeVan.XmlSchemas.Ns34592023{
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstKodeProsess
    {
        private string _id;
        
        private nseKodetypeProsess _type;
        
        private nstRevisjon _revisjon;
        
        private nstTekst _overskrift;
        
        private nstTekst _tekst;
        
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
        
        public nseKodetypeProsess Type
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
        
        public nstRevisjon Revisjon
        {
            get
            {
                return this._revisjon;
            }
            set
            {
                this._revisjon = value;
            }
        }
        
        public nstTekst Overskrift
        {
            get
            {
                return this._overskrift;
            }
            set
            {
                this._overskrift = value;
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
