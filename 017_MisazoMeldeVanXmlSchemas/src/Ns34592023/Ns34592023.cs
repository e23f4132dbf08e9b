namespace Misazo.MeldeVan.XmlSchemas.Ns34592023
{
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstProsjektProsessPristilbud : global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjekt {
        
        private string _navn;
        
        private string _beskrivelse;
        
        private string _valuta;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjektdeltaker> _prosjektdeltakere;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstAnbyder> _anbydere;
        
        private global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostnrplan _postnrplan;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstEgenskap> _egenskaper;
        
        private string _byggesakspart;
        
        private string _kontraktsnr;
        
        private string _prosjektnr;
        
        private global::System.DateTime _periodeStart;
        
        private global::System.DateTime _periodeSlutt;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostProsessPristilbud> _poster;
        
        public nstProsjektProsessPristilbud() {
            this._poster = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostProsessPristilbud>();
            this._egenskaper = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstEgenskap>();
            this._anbydere = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstAnbyder>();
            this._prosjektdeltakere = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjektdeltaker>();
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Navn {
            get {
                return this._navn;
            }
            set {
                this._navn = value;
            }
        }
        
        public string Beskrivelse {
            get {
                return this._beskrivelse;
            }
            set {
                this._beskrivelse = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Valuta {
            get {
                return this._valuta;
            }
            set {
                this._valuta = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Prosjektdeltaker", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjektdeltaker> Prosjektdeltakere {
            get {
                return this._prosjektdeltakere;
            }
            set {
                this._prosjektdeltakere = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Anbyder", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstAnbyder> Anbydere {
            get {
                return this._anbydere;
            }
            set {
                this._anbydere = value;
            }
        }
        
        public global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostnrplan Postnrplan {
            get {
                return this._postnrplan;
            }
            set {
                this._postnrplan = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Egenskap", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstEgenskap> Egenskaper {
            get {
                return this._egenskaper;
            }
            set {
                this._egenskaper = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Byggesakspart {
            get {
                return this._byggesakspart;
            }
            set {
                this._byggesakspart = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Kontraktsnr {
            get {
                return this._kontraktsnr;
            }
            set {
                this._kontraktsnr = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Prosjektnr {
            get {
                return this._prosjektnr;
            }
            set {
                this._prosjektnr = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PeriodeStart {
            get {
                return this._periodeStart;
            }
            set {
                this._periodeStart = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PeriodeSlutt {
            get {
                return this._periodeSlutt;
            }
            set {
                this._periodeSlutt = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Post", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostProsessPristilbud> Poster {
            get {
                return this._poster;
            }
            set {
                this._poster = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstProsjektProsessPrisforesporsel : global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjekt {
        
        private string _navn;
        
        private string _beskrivelse;
        
        private string _valuta;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjektdeltaker> _prosjektdeltakere;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstAnbyder> _anbydere;
        
        private global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostnrplan _postnrplan;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstEgenskap> _egenskaper;
        
        private string _byggesakspart;
        
        private string _kontraktsnr;
        
        private string _prosjektnr;
        
        private global::System.DateTime _periodeStart;
        
        private global::System.DateTime _periodeSlutt;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostProsessPrisforesporsel> _poster;
        
        public nstProsjektProsessPrisforesporsel() {
            this._poster = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostProsessPrisforesporsel>();
            this._egenskaper = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstEgenskap>();
            this._anbydere = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstAnbyder>();
            this._prosjektdeltakere = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjektdeltaker>();
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Navn {
            get {
                return this._navn;
            }
            set {
                this._navn = value;
            }
        }
        
        public string Beskrivelse {
            get {
                return this._beskrivelse;
            }
            set {
                this._beskrivelse = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Valuta {
            get {
                return this._valuta;
            }
            set {
                this._valuta = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Prosjektdeltaker", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjektdeltaker> Prosjektdeltakere {
            get {
                return this._prosjektdeltakere;
            }
            set {
                this._prosjektdeltakere = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Anbyder", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstAnbyder> Anbydere {
            get {
                return this._anbydere;
            }
            set {
                this._anbydere = value;
            }
        }
        
        public global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostnrplan Postnrplan {
            get {
                return this._postnrplan;
            }
            set {
                this._postnrplan = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Egenskap", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstEgenskap> Egenskaper {
            get {
                return this._egenskaper;
            }
            set {
                this._egenskaper = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Byggesakspart {
            get {
                return this._byggesakspart;
            }
            set {
                this._byggesakspart = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Kontraktsnr {
            get {
                return this._kontraktsnr;
            }
            set {
                this._kontraktsnr = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Prosjektnr {
            get {
                return this._prosjektnr;
            }
            set {
                this._prosjektnr = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PeriodeStart {
            get {
                return this._periodeStart;
            }
            set {
                this._periodeStart = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PeriodeSlutt {
            get {
                return this._periodeSlutt;
            }
            set {
                this._periodeSlutt = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Post", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostProsessPrisforesporsel> Poster {
            get {
                return this._poster;
            }
            set {
                this._poster = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstProsjektProsessProsjektdata : global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjekt {
        
        private string _navn;
        
        private string _beskrivelse;
        
        private string _valuta;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjektdeltaker> _prosjektdeltakere;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstAnbyder> _anbydere;
        
        private global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostnrplan _postnrplan;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstEgenskap> _egenskaper;
        
        private string _byggesakspart;
        
        private string _kontraktsnr;
        
        private string _prosjektnr;
        
        private global::System.DateTime _periodeStart;
        
        private global::System.DateTime _periodeSlutt;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostProsessProsjektdata> _poster;
        
        public nstProsjektProsessProsjektdata() {
            this._poster = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostProsessProsjektdata>();
            this._egenskaper = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstEgenskap>();
            this._anbydere = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstAnbyder>();
            this._prosjektdeltakere = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjektdeltaker>();
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Navn {
            get {
                return this._navn;
            }
            set {
                this._navn = value;
            }
        }
        
        public string Beskrivelse {
            get {
                return this._beskrivelse;
            }
            set {
                this._beskrivelse = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Valuta {
            get {
                return this._valuta;
            }
            set {
                this._valuta = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Prosjektdeltaker", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjektdeltaker> Prosjektdeltakere {
            get {
                return this._prosjektdeltakere;
            }
            set {
                this._prosjektdeltakere = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Anbyder", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstAnbyder> Anbydere {
            get {
                return this._anbydere;
            }
            set {
                this._anbydere = value;
            }
        }
        
        public global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostnrplan Postnrplan {
            get {
                return this._postnrplan;
            }
            set {
                this._postnrplan = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Egenskap", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstEgenskap> Egenskaper {
            get {
                return this._egenskaper;
            }
            set {
                this._egenskaper = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Byggesakspart {
            get {
                return this._byggesakspart;
            }
            set {
                this._byggesakspart = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Kontraktsnr {
            get {
                return this._kontraktsnr;
            }
            set {
                this._kontraktsnr = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Prosjektnr {
            get {
                return this._prosjektnr;
            }
            set {
                this._prosjektnr = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PeriodeStart {
            get {
                return this._periodeStart;
            }
            set {
                this._periodeStart = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PeriodeSlutt {
            get {
                return this._periodeSlutt;
            }
            set {
                this._periodeSlutt = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Post", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostProsessProsjektdata> Poster {
            get {
                return this._poster;
            }
            set {
                this._poster = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstProsjektNSAvregning : global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjekt {
        
        private string _navn;
        
        private string _beskrivelse;
        
        private string _valuta;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjektdeltaker> _prosjektdeltakere;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstAnbyder> _anbydere;
        
        private global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostnrplan _postnrplan;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstEgenskap> _egenskaper;
        
        private global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstInnholdNSAvregning _poster;
        
        public nstProsjektNSAvregning() {
            this._egenskaper = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstEgenskap>();
            this._anbydere = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstAnbyder>();
            this._prosjektdeltakere = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjektdeltaker>();
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Navn {
            get {
                return this._navn;
            }
            set {
                this._navn = value;
            }
        }
        
        public string Beskrivelse {
            get {
                return this._beskrivelse;
            }
            set {
                this._beskrivelse = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Valuta {
            get {
                return this._valuta;
            }
            set {
                this._valuta = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Prosjektdeltaker", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjektdeltaker> Prosjektdeltakere {
            get {
                return this._prosjektdeltakere;
            }
            set {
                this._prosjektdeltakere = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Anbyder", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstAnbyder> Anbydere {
            get {
                return this._anbydere;
            }
            set {
                this._anbydere = value;
            }
        }
        
        public global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostnrplan Postnrplan {
            get {
                return this._postnrplan;
            }
            set {
                this._postnrplan = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Egenskap", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstEgenskap> Egenskaper {
            get {
                return this._egenskaper;
            }
            set {
                this._egenskaper = value;
            }
        }
        
        public global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstInnholdNSAvregning Poster {
            get {
                return this._poster;
            }
            set {
                this._poster = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstInnholdNSAvregning {
        
        private global::System.DateTime _avregningsdato;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostNSAvregning> _post;
        
        public nstInnholdNSAvregning() {
            this._post = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostNSAvregning>();
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Avregningsdato {
            get {
                return this._avregningsdato;
            }
            set {
                this._avregningsdato = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Post")]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostNSAvregning> Post {
            get {
                return this._post;
            }
            set {
                this._post = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstProsjektNSPrisforesporsel : global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjekt {
        
        private string _navn;
        
        private string _beskrivelse;
        
        private string _valuta;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjektdeltaker> _prosjektdeltakere;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstAnbyder> _anbydere;
        
        private global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostnrplan _postnrplan;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstEgenskap> _egenskaper;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstInnholdNSPrisforesporselPost> _poster;
        
        public nstProsjektNSPrisforesporsel() {
            this._poster = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstInnholdNSPrisforesporselPost>();
            this._egenskaper = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstEgenskap>();
            this._anbydere = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstAnbyder>();
            this._prosjektdeltakere = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjektdeltaker>();
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Navn {
            get {
                return this._navn;
            }
            set {
                this._navn = value;
            }
        }
        
        public string Beskrivelse {
            get {
                return this._beskrivelse;
            }
            set {
                this._beskrivelse = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Valuta {
            get {
                return this._valuta;
            }
            set {
                this._valuta = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Prosjektdeltaker", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjektdeltaker> Prosjektdeltakere {
            get {
                return this._prosjektdeltakere;
            }
            set {
                this._prosjektdeltakere = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Anbyder", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstAnbyder> Anbydere {
            get {
                return this._anbydere;
            }
            set {
                this._anbydere = value;
            }
        }
        
        public global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostnrplan Postnrplan {
            get {
                return this._postnrplan;
            }
            set {
                this._postnrplan = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Egenskap", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstEgenskap> Egenskaper {
            get {
                return this._egenskaper;
            }
            set {
                this._egenskaper = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Post", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstInnholdNSPrisforesporselPost> Poster {
            get {
                return this._poster;
            }
            set {
                this._poster = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.standard.no/ns3459")]
    public partial class nstInnholdNSPrisforesporselPost : global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostNSPrisforesporsel {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstProsjektNSProsjektdata : global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjekt {
        
        private string _navn;
        
        private string _beskrivelse;
        
        private string _valuta;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjektdeltaker> _prosjektdeltakere;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstAnbyder> _anbydere;
        
        private global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostnrplan _postnrplan;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstEgenskap> _egenskaper;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostNSProsjektdata> _poster;
        
        public nstProsjektNSProsjektdata() {
            this._poster = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostNSProsjektdata>();
            this._egenskaper = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstEgenskap>();
            this._anbydere = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstAnbyder>();
            this._prosjektdeltakere = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjektdeltaker>();
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Navn {
            get {
                return this._navn;
            }
            set {
                this._navn = value;
            }
        }
        
        public string Beskrivelse {
            get {
                return this._beskrivelse;
            }
            set {
                this._beskrivelse = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Valuta {
            get {
                return this._valuta;
            }
            set {
                this._valuta = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Prosjektdeltaker", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjektdeltaker> Prosjektdeltakere {
            get {
                return this._prosjektdeltakere;
            }
            set {
                this._prosjektdeltakere = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Anbyder", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstAnbyder> Anbydere {
            get {
                return this._anbydere;
            }
            set {
                this._anbydere = value;
            }
        }
        
        public global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostnrplan Postnrplan {
            get {
                return this._postnrplan;
            }
            set {
                this._postnrplan = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Egenskap", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstEgenskap> Egenskaper {
            get {
                return this._egenskaper;
            }
            set {
                this._egenskaper = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Post", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPostNSProsjektdata> Poster {
            get {
                return this._poster;
            }
            set {
                this._poster = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstPrisforesporsel {
        
        private global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstGenerelt _generelt;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstModellType> _modeller;
        
        private global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjekt _item;
        
        public nstPrisforesporsel() {
            this._modeller = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstModellType>();
        }

        public global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstGenerelt Generelt {
            get {
                return this._generelt;
            }
            set {
                this._generelt = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Modell", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstModellType> Modeller {
            get {
                return this._modeller;
            }
            set {
                this._modeller = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProsjektNS", typeof(global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjektNSPrisforesporsel))]
        [System.Xml.Serialization.XmlElementAttribute("ProsjektProsess", typeof(global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjektProsessPrisforesporsel))]
        public global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjekt Item {
            get {
                return this._item;
            }
            set {
                this._item = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstModellType {
        
        private string _id;

        private string _kilde;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="normalizedString")]
        public string ID {
            get {
                return this._id;
            }
            set {
                this._id = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string Kilde {
            get {
                return this._kilde;
            }
            set {
                this._kilde = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstMottaker {
        
        private global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPerson _person;

        private global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstFirma _firma;

        public global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstPerson Person {
            get {
                return this._person;
            }
            set {
                this._person = value;
            }
        }
        
        public global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstFirma Firma {
            get {
                return this._firma;
            }
            set {
                this._firma = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "6.2.6")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstProsjektdata {
        
        private global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstGenerelt _generelt;
        
        private global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstModellType> _modeller;
        
        private global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjekt _item;
        
        public nstProsjektdata() {
            this._modeller = new global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstModellType>();
        }

        public global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstGenerelt Generelt {
            get {
                return this._generelt;
            }
            set {
                this._generelt = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Modell", IsNullable=false)]
        public global::System.Collections.Generic.List<global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstModellType> Modeller {
            get {
                return this._modeller;
            }
            set {
                this._modeller = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProsjektNS", typeof(global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjektNSProsjektdata))]
        [System.Xml.Serialization.XmlElementAttribute("ProsjektProsess", typeof(global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjektProsessProsjektdata))]
        public global::Misazo.MeldeVan.XmlSchemas.Ns34592023.nstProsjekt Item {
            get {
                return this._item;
            }
            set {
                this._item = value;
            }
        }
    }
}
