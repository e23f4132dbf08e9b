namespace Misazo.MeldeVan.XmlSchemas.Ns34592023{
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstInnholdProsessAvregning
    {
        
        private System.DateTime _avregningsdato;
        
        private List<nstPostProsessAvregning> _post;

        /// <summary>
        ///nstInnholdProsessAvregning constructor
        ///</summary>
        public nstInnholdProsessAvregning()
        {
            this._post = new List<nstPostProsessAvregning>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Avregningsdato
        {
            get
            {
                return this._avregningsdato;
            }
            set
            {
                this._avregningsdato = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Post")]
        public List<nstPostProsessAvregning> Post
        {
            get
            {
                return this._post;
            }
            set
            {
                this._post = value;
            }
        }
    }
}
