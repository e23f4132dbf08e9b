namespace Misazo.MeldeVan.XmlSchemas.Ns34592012 {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPostProsessPrisforesporsel : nstPost {
        
        private string postnrField;

        private System.Collections.Generic.List<nstPostnrdel> postnrdelerField;

        private System.Collections.Generic.List<nstEgenskap> egenskaperField;

        private nstKodeProsess kodeField;

        private nstTilleggskode tilleggskodeField;

        private nstTekst overskriftField;

        private nstTekst tekstField;

        private nstTekst kommentarField;

        private nstTekst internKommentarField;

        private nstPrisinfoPrisforesporsel prisinfoField;

        public nstPostProsessPrisforesporsel()
        {
            this.egenskaperField = new System.Collections.Generic.List<nstEgenskap>();
            this.postnrdelerField = new System.Collections.Generic.List<nstPostnrdel>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Postnr {
            get {
                return this.postnrField;
            }
            set {
                this.postnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Postnrdel", IsNullable=false)]
        public System.Collections.Generic.List<nstPostnrdel> Postnrdeler {
            get {
                return this.postnrdelerField;
            }
            set {
                this.postnrdelerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Egenskap", IsNullable=false)]
        public System.Collections.Generic.List<nstEgenskap> Egenskaper {
            get {
                return this.egenskaperField;
            }
            set {
                this.egenskaperField = value;
            }
        }
        
        /// <remarks/>
        public nstKodeProsess Kode {
            get {
                return this.kodeField;
            }
            set {
                this.kodeField = value;
            }
        }
        
        /// <remarks/>
        public nstTilleggskode Tilleggskode {
            get {
                return this.tilleggskodeField;
            }
            set {
                this.tilleggskodeField = value;
            }
        }
        
        /// <remarks/>
        public nstTekst Overskrift {
            get {
                return this.overskriftField;
            }
            set {
                this.overskriftField = value;
            }
        }
        
        /// <remarks/>
        public nstTekst Tekst {
            get {
                return this.tekstField;
            }
            set {
                this.tekstField = value;
            }
        }
        
        /// <remarks/>
        public nstTekst Kommentar {
            get {
                return this.kommentarField;
            }
            set {
                this.kommentarField = value;
            }
        }
        
        /// <remarks/>
        public nstTekst InternKommentar {
            get {
                return this.internKommentarField;
            }
            set {
                this.internKommentarField = value;
            }
        }
        
        /// <remarks/>
        public nstPrisinfoPrisforesporsel Prisinfo {
            get {
                return this.prisinfoField;
            }
            set {
                this.prisinfoField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPostProsessProsjektdata : nstPost {
        
        private string postnrField;

        private System.Collections.Generic.List<nstPostnrdel> postnrdelerField;

        private System.Collections.Generic.List<nstEgenskap> egenskaperField;

        private nstKodeProsess kodeField;

        private nstTilleggskode tilleggskodeField;

        private nstTekst overskriftField;

        private nstTekst tekstField;

        private nstTekst kommentarField;

        private nstTekst internKommentarField;

        private nstPrisinfoProsjektdata prisinfoField;

        public nstPostProsessProsjektdata()
        {
            this.egenskaperField = new System.Collections.Generic.List<nstEgenskap>();
            this.postnrdelerField = new System.Collections.Generic.List<nstPostnrdel>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Postnr {
            get {
                return this.postnrField;
            }
            set {
                this.postnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Postnrdel", IsNullable=false)]
        public System.Collections.Generic.List<nstPostnrdel> Postnrdeler {
            get {
                return this.postnrdelerField;
            }
            set {
                this.postnrdelerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Egenskap", IsNullable=false)]
        public System.Collections.Generic.List<nstEgenskap> Egenskaper {
            get {
                return this.egenskaperField;
            }
            set {
                this.egenskaperField = value;
            }
        }
        
        /// <remarks/>
        public nstKodeProsess Kode {
            get {
                return this.kodeField;
            }
            set {
                this.kodeField = value;
            }
        }
        
        /// <remarks/>
        public nstTilleggskode Tilleggskode {
            get {
                return this.tilleggskodeField;
            }
            set {
                this.tilleggskodeField = value;
            }
        }
        
        /// <remarks/>
        public nstTekst Overskrift {
            get {
                return this.overskriftField;
            }
            set {
                this.overskriftField = value;
            }
        }
        
        /// <remarks/>
        public nstTekst Tekst {
            get {
                return this.tekstField;
            }
            set {
                this.tekstField = value;
            }
        }
        
        /// <remarks/>
        public nstTekst Kommentar {
            get {
                return this.kommentarField;
            }
            set {
                this.kommentarField = value;
            }
        }
        
        /// <remarks/>
        public nstTekst InternKommentar {
            get {
                return this.internKommentarField;
            }
            set {
                this.internKommentarField = value;
            }
        }
        
        /// <remarks/>
        public nstPrisinfoProsjektdata Prisinfo {
            get {
                return this.prisinfoField;
            }
            set {
                this.prisinfoField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPostNSAvregning : nstPost {
        
        private string postnrField;

        private System.Collections.Generic.List<nstPostnrdel> postnrdelerField;

        private System.Collections.Generic.List<nstEgenskap> egenskaperField;

        private nstKodeNS kodeField;

        private nstTilleggskode tilleggskodeField;

        private nstTekst tekstField;

        private nstTekst kommentarField;

        private nstTekst internKommentarField;

        private nstPrisinfoAvregning prisinfoField;

        public nstPostNSAvregning()
        {
            this.egenskaperField = new System.Collections.Generic.List<nstEgenskap>();
            this.postnrdelerField = new System.Collections.Generic.List<nstPostnrdel>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Postnr {
            get {
                return this.postnrField;
            }
            set {
                this.postnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Postnrdel", IsNullable=false)]
        public System.Collections.Generic.List<nstPostnrdel> Postnrdeler {
            get {
                return this.postnrdelerField;
            }
            set {
                this.postnrdelerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Egenskap", IsNullable=false)]
        public System.Collections.Generic.List<nstEgenskap> Egenskaper {
            get {
                return this.egenskaperField;
            }
            set {
                this.egenskaperField = value;
            }
        }
        
        /// <remarks/>
        public nstKodeNS Kode {
            get {
                return this.kodeField;
            }
            set {
                this.kodeField = value;
            }
        }
        
        /// <remarks/>
        public nstTilleggskode Tilleggskode {
            get {
                return this.tilleggskodeField;
            }
            set {
                this.tilleggskodeField = value;
            }
        }
        
        /// <remarks/>
        public nstTekst Tekst {
            get {
                return this.tekstField;
            }
            set {
                this.tekstField = value;
            }
        }
        
        /// <remarks/>
        public nstTekst Kommentar {
            get {
                return this.kommentarField;
            }
            set {
                this.kommentarField = value;
            }
        }
        
        /// <remarks/>
        public nstTekst InternKommentar {
            get {
                return this.internKommentarField;
            }
            set {
                this.internKommentarField = value;
            }
        }
        
        /// <remarks/>
        public nstPrisinfoAvregning Prisinfo {
            get {
                return this.prisinfoField;
            }
            set {
                this.prisinfoField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPostNSPrisforesporsel : nstPost {
        
        private string postnrField;

        private System.Collections.Generic.List<nstPostnrdel> postnrdelerField;

        private System.Collections.Generic.List<nstEgenskap> egenskaperField;

        private nstKodeNS kodeField;

        private nstTilleggskode tilleggskodeField;

        private nstTekst tekstField;

        private nstTekst kommentarField;

        private nstTekst internKommentarField;

        private nstPrisinfoPrisforesporsel prisinfoField;

        public nstPostNSPrisforesporsel()
        {
            this.egenskaperField = new System.Collections.Generic.List<nstEgenskap>();
            this.postnrdelerField = new System.Collections.Generic.List<nstPostnrdel>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Postnr {
            get {
                return this.postnrField;
            }
            set {
                this.postnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Postnrdel", IsNullable=false)]
        public System.Collections.Generic.List<nstPostnrdel> Postnrdeler {
            get {
                return this.postnrdelerField;
            }
            set {
                this.postnrdelerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Egenskap", IsNullable=false)]
        public System.Collections.Generic.List<nstEgenskap> Egenskaper {
            get {
                return this.egenskaperField;
            }
            set {
                this.egenskaperField = value;
            }
        }
        
        /// <remarks/>
        public nstKodeNS Kode {
            get {
                return this.kodeField;
            }
            set {
                this.kodeField = value;
            }
        }
        
        /// <remarks/>
        public nstTilleggskode Tilleggskode {
            get {
                return this.tilleggskodeField;
            }
            set {
                this.tilleggskodeField = value;
            }
        }
        
        /// <remarks/>
        public nstTekst Tekst {
            get {
                return this.tekstField;
            }
            set {
                this.tekstField = value;
            }
        }
        
        /// <remarks/>
        public nstTekst Kommentar {
            get {
                return this.kommentarField;
            }
            set {
                this.kommentarField = value;
            }
        }
        
        /// <remarks/>
        public nstTekst InternKommentar {
            get {
                return this.internKommentarField;
            }
            set {
                this.internKommentarField = value;
            }
        }
        
        /// <remarks/>
        public nstPrisinfoPrisforesporsel Prisinfo {
            get {
                return this.prisinfoField;
            }
            set {
                this.prisinfoField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPostNSProsjektdata : nstPost {
        
        private string postnrField;

        private System.Collections.Generic.List<nstPostnrdel> postnrdelerField;

        private System.Collections.Generic.List<nstEgenskap> egenskaperField;

        private nstKodeNS kodeField;

        private nstTilleggskode tilleggskodeField;

        private nstTekst tekstField;

        private nstTekst kommentarField;

        private nstTekst internKommentarField;

        private nstPrisinfoProsjektdata prisinfoField;

        public nstPostNSProsjektdata()
        {
            this.egenskaperField = new System.Collections.Generic.List<nstEgenskap>();
            this.postnrdelerField = new System.Collections.Generic.List<nstPostnrdel>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Postnr {
            get {
                return this.postnrField;
            }
            set {
                this.postnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Postnrdel", IsNullable=false)]
        public System.Collections.Generic.List<nstPostnrdel> Postnrdeler {
            get {
                return this.postnrdelerField;
            }
            set {
                this.postnrdelerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Egenskap", IsNullable=false)]
        public System.Collections.Generic.List<nstEgenskap> Egenskaper {
            get {
                return this.egenskaperField;
            }
            set {
                this.egenskaperField = value;
            }
        }
        
        /// <remarks/>
        public nstKodeNS Kode {
            get {
                return this.kodeField;
            }
            set {
                this.kodeField = value;
            }
        }
        
        /// <remarks/>
        public nstTilleggskode Tilleggskode {
            get {
                return this.tilleggskodeField;
            }
            set {
                this.tilleggskodeField = value;
            }
        }
        
        /// <remarks/>
        public nstTekst Tekst {
            get {
                return this.tekstField;
            }
            set {
                this.tekstField = value;
            }
        }
        
        /// <remarks/>
        public nstTekst Kommentar {
            get {
                return this.kommentarField;
            }
            set {
                this.kommentarField = value;
            }
        }
        
        /// <remarks/>
        public nstTekst InternKommentar {
            get {
                return this.internKommentarField;
            }
            set {
                this.internKommentarField = value;
            }
        }
        
        /// <remarks/>
        public nstPrisinfoProsjektdata Prisinfo {
            get {
                return this.prisinfoField;
            }
            set {
                this.prisinfoField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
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
    public class nstProsjekt {
        
        private string idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstProsjektProsessAvregning : nstProsjekt {
        
        private string navnField;

        private string beskrivelseField;

        private string valutaField;

        private System.Collections.Generic.List<nstProsjektdeltaker> prosjektdeltakereField;

        private System.Collections.Generic.List<nstAnbyder> anbydereField;

        private nstPostnrplan postnrplanField;

        private System.Collections.Generic.List<nstEgenskap> egenskaperField;

        private string byggesakspartField;

        private string kontraktsnrField;

        private string prosjektnrField;

        private System.Nullable<System.DateTime> periodeStartField;

        private System.Nullable<System.DateTime> periodeSluttField;

        private nstInnholdProsessAvregning posterField;

        public nstProsjektProsessAvregning()
        {
            this.egenskaperField = new System.Collections.Generic.List<nstEgenskap>();
            this.anbydereField = new System.Collections.Generic.List<nstAnbyder>();
            this.prosjektdeltakereField = new System.Collections.Generic.List<nstProsjektdeltaker>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Navn {
            get {
                return this.navnField;
            }
            set {
                this.navnField = value;
            }
        }
        
        /// <remarks/>
        public string Beskrivelse {
            get {
                return this.beskrivelseField;
            }
            set {
                this.beskrivelseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Valuta {
            get {
                return this.valutaField;
            }
            set {
                this.valutaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Prosjektdeltaker", IsNullable=false)]
        public System.Collections.Generic.List<nstProsjektdeltaker> Prosjektdeltakere {
            get {
                return this.prosjektdeltakereField;
            }
            set {
                this.prosjektdeltakereField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Anbyder", IsNullable=false)]
        public System.Collections.Generic.List<nstAnbyder> Anbydere {
            get {
                return this.anbydereField;
            }
            set {
                this.anbydereField = value;
            }
        }
        
        /// <remarks/>
        public nstPostnrplan Postnrplan {
            get {
                return this.postnrplanField;
            }
            set {
                this.postnrplanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Egenskap", IsNullable=false)]
        public System.Collections.Generic.List<nstEgenskap> Egenskaper {
            get {
                return this.egenskaperField;
            }
            set {
                this.egenskaperField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Byggesakspart {
            get {
                return this.byggesakspartField;
            }
            set {
                this.byggesakspartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Kontraktsnr {
            get {
                return this.kontraktsnrField;
            }
            set {
                this.kontraktsnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Prosjektnr {
            get {
                return this.prosjektnrField;
            }
            set {
                this.prosjektnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PeriodeStart {
            get {
                if ((this.periodeStartField.HasValue == true)) {
                    return this.periodeStartField.Value;
                }
                else {
                    return default(System.DateTime);
                }
            }
            set {
                this.periodeStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PeriodeStartSpecified {
            get {
                return this.periodeStartField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.periodeStartField = default(System.Nullable<System.DateTime>);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PeriodeSlutt {
            get {
                if ((this.periodeSluttField.HasValue == true)) {
                    return this.periodeSluttField.Value;
                }
                else {
                    return default(System.DateTime);
                }
            }
            set {
                this.periodeSluttField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PeriodeSluttSpecified {
            get {
                return this.periodeSluttField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.periodeSluttField = default(System.Nullable<System.DateTime>);
                }
            }
        }
        
        /// <remarks/>
        public nstInnholdProsessAvregning Poster {
            get {
                return this.posterField;
            }
            set {
                this.posterField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstInnholdProsessAvregning {
        
        private System.DateTime avregningsdatoField;

        private System.Collections.Generic.List<nstPostProsessAvregning> postField;

        public nstInnholdProsessAvregning()
        {
            this.postField = new System.Collections.Generic.List<nstPostProsessAvregning>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Avregningsdato {
            get {
                return this.avregningsdatoField;
            }
            set {
                this.avregningsdatoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Post")]
        public System.Collections.Generic.List<nstPostProsessAvregning> Post {
            get {
                return this.postField;
            }
            set {
                this.postField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstProsjektProsessPristilbud : nstProsjekt {
        
        private string navnField;

        private string beskrivelseField;

        private string valutaField;

        private System.Collections.Generic.List<nstProsjektdeltaker> prosjektdeltakereField;

        private System.Collections.Generic.List<nstAnbyder> anbydereField;

        private nstPostnrplan postnrplanField;

        private System.Collections.Generic.List<nstEgenskap> egenskaperField;

        private string byggesakspartField;

        private string kontraktsnrField;

        private string prosjektnrField;

        private System.Nullable<System.DateTime> periodeStartField;

        private System.Nullable<System.DateTime> periodeSluttField;

        private System.Collections.Generic.List<nstPostProsessPristilbud> posterField;

        public nstProsjektProsessPristilbud()
        {
            this.posterField = new System.Collections.Generic.List<nstPostProsessPristilbud>();
            this.egenskaperField = new System.Collections.Generic.List<nstEgenskap>();
            this.anbydereField = new System.Collections.Generic.List<nstAnbyder>();
            this.prosjektdeltakereField = new System.Collections.Generic.List<nstProsjektdeltaker>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Navn {
            get {
                return this.navnField;
            }
            set {
                this.navnField = value;
            }
        }
        
        /// <remarks/>
        public string Beskrivelse {
            get {
                return this.beskrivelseField;
            }
            set {
                this.beskrivelseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Valuta {
            get {
                return this.valutaField;
            }
            set {
                this.valutaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Prosjektdeltaker", IsNullable=false)]
        public System.Collections.Generic.List<nstProsjektdeltaker> Prosjektdeltakere {
            get {
                return this.prosjektdeltakereField;
            }
            set {
                this.prosjektdeltakereField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Anbyder", IsNullable=false)]
        public System.Collections.Generic.List<nstAnbyder> Anbydere {
            get {
                return this.anbydereField;
            }
            set {
                this.anbydereField = value;
            }
        }
        
        /// <remarks/>
        public nstPostnrplan Postnrplan {
            get {
                return this.postnrplanField;
            }
            set {
                this.postnrplanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Egenskap", IsNullable=false)]
        public System.Collections.Generic.List<nstEgenskap> Egenskaper {
            get {
                return this.egenskaperField;
            }
            set {
                this.egenskaperField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Byggesakspart {
            get {
                return this.byggesakspartField;
            }
            set {
                this.byggesakspartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Kontraktsnr {
            get {
                return this.kontraktsnrField;
            }
            set {
                this.kontraktsnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Prosjektnr {
            get {
                return this.prosjektnrField;
            }
            set {
                this.prosjektnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PeriodeStart {
            get {
                if ((this.periodeStartField.HasValue == true)) {
                    return this.periodeStartField.Value;
                }
                else {
                    return default(System.DateTime);
                }
            }
            set {
                this.periodeStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PeriodeStartSpecified {
            get {
                return this.periodeStartField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.periodeStartField = default(System.Nullable<System.DateTime>);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PeriodeSlutt {
            get {
                if ((this.periodeSluttField.HasValue == true)) {
                    return this.periodeSluttField.Value;
                }
                else {
                    return default(System.DateTime);
                }
            }
            set {
                this.periodeSluttField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PeriodeSluttSpecified {
            get {
                return this.periodeSluttField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.periodeSluttField = default(System.Nullable<System.DateTime>);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Post", IsNullable=false)]
        public System.Collections.Generic.List<nstPostProsessPristilbud> Poster {
            get {
                return this.posterField;
            }
            set {
                this.posterField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstProsjektProsessPrisforesporsel : nstProsjekt {
        
        private string navnField;

        private string beskrivelseField;

        private string valutaField;

        private System.Collections.Generic.List<nstProsjektdeltaker> prosjektdeltakereField;

        private System.Collections.Generic.List<nstAnbyder> anbydereField;

        private nstPostnrplan postnrplanField;

        private System.Collections.Generic.List<nstEgenskap> egenskaperField;

        private string byggesakspartField;

        private string kontraktsnrField;

        private string prosjektnrField;

        private System.Nullable<System.DateTime> periodeStartField;

        private System.Nullable<System.DateTime> periodeSluttField;

        private System.Collections.Generic.List<nstPostProsessPrisforesporsel> posterField;

        public nstProsjektProsessPrisforesporsel()
        {
            this.posterField = new System.Collections.Generic.List<nstPostProsessPrisforesporsel>();
            this.egenskaperField = new System.Collections.Generic.List<nstEgenskap>();
            this.anbydereField = new System.Collections.Generic.List<nstAnbyder>();
            this.prosjektdeltakereField = new System.Collections.Generic.List<nstProsjektdeltaker>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Navn {
            get {
                return this.navnField;
            }
            set {
                this.navnField = value;
            }
        }
        
        /// <remarks/>
        public string Beskrivelse {
            get {
                return this.beskrivelseField;
            }
            set {
                this.beskrivelseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Valuta {
            get {
                return this.valutaField;
            }
            set {
                this.valutaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Prosjektdeltaker", IsNullable=false)]
        public System.Collections.Generic.List<nstProsjektdeltaker> Prosjektdeltakere {
            get {
                return this.prosjektdeltakereField;
            }
            set {
                this.prosjektdeltakereField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Anbyder", IsNullable=false)]
        public System.Collections.Generic.List<nstAnbyder> Anbydere {
            get {
                return this.anbydereField;
            }
            set {
                this.anbydereField = value;
            }
        }
        
        /// <remarks/>
        public nstPostnrplan Postnrplan {
            get {
                return this.postnrplanField;
            }
            set {
                this.postnrplanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Egenskap", IsNullable=false)]
        public System.Collections.Generic.List<nstEgenskap> Egenskaper {
            get {
                return this.egenskaperField;
            }
            set {
                this.egenskaperField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Byggesakspart {
            get {
                return this.byggesakspartField;
            }
            set {
                this.byggesakspartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Kontraktsnr {
            get {
                return this.kontraktsnrField;
            }
            set {
                this.kontraktsnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Prosjektnr {
            get {
                return this.prosjektnrField;
            }
            set {
                this.prosjektnrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PeriodeStart {
            get {
                if ((this.periodeStartField.HasValue == true)) {
                    return this.periodeStartField.Value;
                }
                else {
                    return default(System.DateTime);
                }
            }
            set {
                this.periodeStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PeriodeStartSpecified {
            get {
                return this.periodeStartField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.periodeStartField = default(System.Nullable<System.DateTime>);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PeriodeSlutt {
            get {
                if ((this.periodeSluttField.HasValue == true)) {
                    return this.periodeSluttField.Value;
                }
                else {
                    return default(System.DateTime);
                }
            }
            set {
                this.periodeSluttField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PeriodeSluttSpecified {
            get {
                return this.periodeSluttField.HasValue;
            }
            set {
                if ((value == false)) {
                    this.periodeSluttField = default(System.Nullable<System.DateTime>);
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Post", IsNullable=false)]
        public System.Collections.Generic.List<nstPostProsessPrisforesporsel> Poster {
            get {
                return this.posterField;
            }
            set {
                this.posterField = value;
            }
        }
    }
}
