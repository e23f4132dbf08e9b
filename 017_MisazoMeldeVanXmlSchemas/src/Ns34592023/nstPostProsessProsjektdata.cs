namespace Misazo.MeldeVan.XmlSchemas.Ns34592023{
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstPostProsessProsjektdata : nstPost
    {
        
        private List<nstModellElementerTypeModell> _modellElementer;
        
        private string _postnr;
        
        private List<nstPostnrdel> _postnrdeler;
        
        private List<nstEgenskap> _egenskaper;
        
        private nstKodeProsess _kode;
        
        private nstTilleggskode _tilleggskode;
        
        private nstTekst _overskrift;
        
        private nstTekst _tekst;
        
        private nstTekst _kommentar;
        
        private nstTekst _internKommentar;
        
        private nstPrisinfoProsjektdata _prisinfo;

        /// <summary>
        ///nstPostProsessProsjektdata constructor
        ///</summary>
        public nstPostProsessProsjektdata()
        {
            this._egenskaper = new List<nstEgenskap>();
            this._postnrdeler = new List<nstPostnrdel>();
            this._modellElementer = new List<nstModellElementerTypeModell>();
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Modell", IsNullable=false)]
        public List<nstModellElementerTypeModell> ModellElementer
        {
            get
            {
                return this._modellElementer;
            }
            set
            {
                this._modellElementer = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Postnr
        {
            get
            {
                return this._postnr;
            }
            set
            {
                this._postnr = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Postnrdel", IsNullable=false)]
        public List<nstPostnrdel> Postnrdeler
        {
            get
            {
                return this._postnrdeler;
            }
            set
            {
                this._postnrdeler = value;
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
        
        public nstKodeProsess Kode
        {
            get
            {
                return this._kode;
            }
            set
            {
                this._kode = value;
            }
        }
        
        public nstTilleggskode Tilleggskode
        {
            get
            {
                return this._tilleggskode;
            }
            set
            {
                this._tilleggskode = value;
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
        
        public nstTekst Kommentar
        {
            get
            {
                return this._kommentar;
            }
            set
            {
                this._kommentar = value;
            }
        }
        
        public nstTekst InternKommentar
        {
            get
            {
                return this._internKommentar;
            }
            set
            {
                this._internKommentar = value;
            }
        }
        
        public nstPrisinfoProsjektdata Prisinfo
        {
            get
            {
                return this._prisinfo;
            }
            set
            {
                this._prisinfo = value;
            }
        }
    }
}
