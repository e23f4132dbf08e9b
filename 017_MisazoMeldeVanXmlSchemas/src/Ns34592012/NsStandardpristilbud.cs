namespace Misazo.MeldeVan.XmlSchemas.Ns34592012
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstProsjektProsessPistilbud : nstProsjekt {
        private string navnField;
        private string beskrivelseField;
        private string valutaField;
        private List<nstProsjektdeltaker> prosjektdeltakereField;
        private List<nstAnbyder> anbydereField;
        private nstPostnrplan postnrplanField;
        private List<nstEgenskap> egenskaperField;
        private string byggesakspartField;
        private string kontraktsnrField;
        private string prosjektnrField;
        private System.Nullable<System.DateTime> periodeStartField;
        private System.Nullable<System.DateTime> periodeSluttField;
        private List<nstPostProsessPristilbud> posterField;

        public nstProsjektProsessPistilbud() {
            this.posterField = new List<nstPostProsessPristilbud>();
            this.egenskaperField = new List<nstEgenskap>();
            this.anbydereField = new List<nstAnbyder>();
            this.prosjektdeltakereField = new List<nstProsjektdeltaker>();
        }

        [XmlElementAttribute(DataType="normalizedString")]
        public string Navn {
            get {
                return this.navnField;
            }
            set {
                this.navnField = value;
            }
        }

        public string Beskrivelse {
            get {
                return this.beskrivelseField;
            }
            set {
                this.beskrivelseField = value;
            }
        }

        [XmlElementAttribute(DataType="normalizedString")]
        public string Valuta {
            get {
                return this.valutaField;
            }
            set {
                this.valutaField = value;
            }
        }

        [XmlArrayItemAttribute("Prosjektdeltaker", IsNullable=false)]
        public List<nstProsjektdeltaker> Prosjektdeltakere {
            get {
                return this.prosjektdeltakereField;
            }
            set {
                this.prosjektdeltakereField = value;
            }
        }

        [XmlArrayItemAttribute("Anbyder", IsNullable=false)]
        public List<nstAnbyder> Anbydere {
            get {
                return this.anbydereField;
            }
            set {
                this.anbydereField = value;
            }
        }

        public nstPostnrplan Postnrplan {
            get {
                return this.postnrplanField;
            }
            set {
                this.postnrplanField = value;
            }
        }

        [XmlArrayItemAttribute("Egenskap", IsNullable=false)]
        public List<nstEgenskap> Egenskaper {
            get {
                return this.egenskaperField;
            }
            set {
                this.egenskaperField = value;
            }
        }

        [XmlElementAttribute(DataType="normalizedString")]
        public string Byggesakspart {
            get {
                return this.byggesakspartField;
            }
            set {
                this.byggesakspartField = value;
            }
        }

        [XmlElementAttribute(DataType="normalizedString")]
        public string Kontraktsnr {
            get {
                return this.kontraktsnrField;
            }
            set {
                this.kontraktsnrField = value;
            }
        }

        [XmlElementAttribute(DataType="normalizedString")]
        public string Prosjektnr {
            get {
                return this.prosjektnrField;
            }
            set {
                this.prosjektnrField = value;
            }
        }

        [XmlElementAttribute(DataType="date")]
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

        [XmlIgnoreAttribute()]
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

        [XmlElementAttribute(DataType="date")]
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

        [XmlIgnoreAttribute()]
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

        [XmlArrayItemAttribute("Post", IsNullable=false)]
        public List<nstPostProsessPristilbud> Poster {
            get {
                return this.posterField;
            }
            set {
                this.posterField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstProsjektNSPistilbud : nstProsjekt {
        private string navnField;
        private string beskrivelseField;
        private string valutaField;
        private List<nstProsjektdeltaker> prosjektdeltakereField;
        private List<nstAnbyder> anbydereField;
        private nstPostnrplan postnrplanField;
        private List<nstEgenskap> egenskaperField;
        private List<nstPostNSPristilbud> posterField;

        public nstProsjektNSPistilbud() {
            this.posterField = new List<nstPostNSPristilbud>();
            this.egenskaperField = new List<nstEgenskap>();
            this.anbydereField = new List<nstAnbyder>();
            this.prosjektdeltakereField = new List<nstProsjektdeltaker>();
        }

        [XmlElementAttribute(DataType="normalizedString")]
        public string Navn {
            get {
                return this.navnField;
            }
            set {
                this.navnField = value;
            }
        }

        public string Beskrivelse {
            get {
                return this.beskrivelseField;
            }
            set {
                this.beskrivelseField = value;
            }
        }

        [XmlElementAttribute(DataType="normalizedString")]
        public string Valuta {
            get {
                return this.valutaField;
            }
            set {
                this.valutaField = value;
            }
        }

        [XmlArrayItemAttribute("Prosjektdeltaker", IsNullable=false)]
        public List<nstProsjektdeltaker> Prosjektdeltakere {
            get {
                return this.prosjektdeltakereField;
            }
            set {
                this.prosjektdeltakereField = value;
            }
        }

        [XmlArrayItemAttribute("Anbyder", IsNullable=false)]
        public List<nstAnbyder> Anbydere {
            get {
                return this.anbydereField;
            }
            set {
                this.anbydereField = value;
            }
        }

        public nstPostnrplan Postnrplan {
            get {
                return this.postnrplanField;
            }
            set {
                this.postnrplanField = value;
            }
        }

        [XmlArrayItemAttribute("Egenskap", IsNullable=false)]
        public List<nstEgenskap> Egenskaper {
            get {
                return this.egenskaperField;
            }
            set {
                this.egenskaperField = value;
            }
        }

        [XmlArrayItemAttribute("Post", IsNullable=false)]
        public List<nstPostNSPristilbud> Poster {
            get {
                return this.posterField;
            }
            set {
                this.posterField = value;
            }
        }
    }
}
