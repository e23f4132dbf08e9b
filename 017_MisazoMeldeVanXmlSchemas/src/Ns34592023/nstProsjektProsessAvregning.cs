namespace Misazo.MeldeVan.XmlSchemas.Ns34592023{
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstProsjektProsessAvregning : nstProsjekt
    {
        
        private string _navn;
        
        private string _beskrivelse;
        
        private string _valuta;
        
        private List<nstProsjektdeltaker> _prosjektdeltakere;
        
        private List<nstAnbyder> _anbydere;
        
        private nstPostnrplan _postnrplan;
        
        private List<nstEgenskap> _egenskaper;
        
        private string _byggesakspart;
        
        private string _kontraktsnr;
        
        private string _prosjektnr;
        
        private System.DateTime _periodeStart;
        
        private System.DateTime _periodeSlutt;
        
        private nstInnholdProsessAvregning _poster;

        /// <summary>
        ///nstProsjektProsessAvregning constructor
        ///</summary>
        public nstProsjektProsessAvregning()
        {
            this._egenskaper = new List<nstEgenskap>();
            this._anbydere = new List<nstAnbyder>();
            this._prosjektdeltakere = new List<nstProsjektdeltaker>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Navn
        {
            get
            {
                return this._navn;
            }
            set
            {
                this._navn = value;
            }
        }
        
        public string Beskrivelse
        {
            get
            {
                return this._beskrivelse;
            }
            set
            {
                this._beskrivelse = value;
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Prosjektdeltaker", IsNullable=false)]
        public List<nstProsjektdeltaker> Prosjektdeltakere
        {
            get
            {
                return this._prosjektdeltakere;
            }
            set
            {
                this._prosjektdeltakere = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Anbyder", IsNullable=false)]
        public List<nstAnbyder> Anbydere
        {
            get
            {
                return this._anbydere;
            }
            set
            {
                this._anbydere = value;
            }
        }
        
        public nstPostnrplan Postnrplan
        {
            get
            {
                return this._postnrplan;
            }
            set
            {
                this._postnrplan = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Egenskap", IsNullable=false)]
        public List<nstEgenskap> Egenskaper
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Byggesakspart
        {
            get
            {
                return this._byggesakspart;
            }
            set
            {
                this._byggesakspart = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Kontraktsnr
        {
            get
            {
                return this._kontraktsnr;
            }
            set
            {
                this._kontraktsnr = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Prosjektnr
        {
            get
            {
                return this._prosjektnr;
            }
            set
            {
                this._prosjektnr = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PeriodeStart
        {
            get
            {
                return this._periodeStart;
            }
            set
            {
                this._periodeStart = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PeriodeSlutt
        {
            get
            {
                return this._periodeSlutt;
            }
            set
            {
                this._periodeSlutt = value;
            }
        }
        
        public nstInnholdProsessAvregning Poster
        {
            get
            {
                return this._poster;
            }
            set
            {
                this._poster = value;
            }
        }
    }
}
