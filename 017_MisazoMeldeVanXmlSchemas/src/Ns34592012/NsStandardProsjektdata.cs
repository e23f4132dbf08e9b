namespace Misazo.MeldeVan.XmlSchemas.Ns34592012
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstProsjektdata {
        private nstGenerelt genereltField;
        private nstProsjekt itemField;

        public nstGenerelt Generelt {
            get {
                return this.genereltField;
            }
            set {
                this.genereltField = value;
            }
        }

        [XmlElementAttribute("ProsjektNS", typeof(nstProsjektNSProsjektdata))]
        [XmlElementAttribute("ProsjektProsess", typeof(nstProsjektProsessProsjektdata))]
        public nstProsjekt Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    [XmlRootAttribute(Namespace="http://www.standard.no/ns3459", IsNullable=true)]
    public partial class nstInnholdNSProsjektdata {
        private List<nstPostNSProsjektdata> postField;

        public nstInnholdNSProsjektdata() {
            this.postField = new List<nstPostNSProsjektdata>();
        }

        [XmlElementAttribute("Post")]
        public List<nstPostNSProsjektdata> Post {
            get {
                return this.postField;
            }
            set {
                this.postField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    [XmlRootAttribute(Namespace="http://www.standard.no/ns3459", IsNullable=true)]
    public partial class nstInnholdProsessProsjektdata {
        private List<nstPostProsessProsjektdata> postField;

        public nstInnholdProsessProsjektdata() {
            this.postField = new List<nstPostProsessProsjektdata>();
        }

        [XmlElementAttribute("Post")]
        public List<nstPostProsessProsjektdata> Post {
            get {
                return this.postField;
            }
            set {
                this.postField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstInnholdNSAvregning {
        private System.DateTime avregningsdatoField;

        private List<nstPostNSAvregning> postField;

        public nstInnholdNSAvregning() {
            this.postField = new List<nstPostNSAvregning>();
        }

        [XmlElementAttribute(DataType="date")]
        public System.DateTime Avregningsdato {
            get {
                return this.avregningsdatoField;
            }
            set {
                this.avregningsdatoField = value;
            }
        }

        [XmlElementAttribute("Post")]
        public List<nstPostNSAvregning> Post {
            get {
                return this.postField;
            }
            set {
                this.postField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstProsjektProsessProsjektdata : nstProsjekt {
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
        private List<nstPostProsessProsjektdata> posterField;

        public nstProsjektProsessProsjektdata() {
            this.posterField = new List<nstPostProsessProsjektdata>();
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
        public List<nstPostProsessProsjektdata> Poster {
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
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstProsjektNSProsjektdata : nstProsjekt {
        private string navnField;
        private string beskrivelseField;
        private string valutaField;
        private List<nstProsjektdeltaker> prosjektdeltakereField;
        private List<nstAnbyder> anbydereField;
        private nstPostnrplan postnrplanField;
        private List<nstEgenskap> egenskaperField;
        private List<nstPostNSProsjektdata> posterField;

        public nstProsjektNSProsjektdata() {
            this.posterField = new List<nstPostNSProsjektdata>();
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
        public List<nstPostNSProsjektdata> Poster {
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
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstProsjektNSAvregning : nstProsjekt {
        private string navnField;
        private string beskrivelseField;
        private string valutaField;
        private List<nstProsjektdeltaker> prosjektdeltakereField;
        private List<nstAnbyder> anbydereField;
        private nstPostnrplan postnrplanField;
        private List<nstEgenskap> egenskaperField;
        private nstInnholdNSAvregning posterField;

        public nstProsjektNSAvregning() {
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

        public nstInnholdNSAvregning Poster {
            get {
                return this.posterField;
            }
            set {
                this.posterField = value;
            }
        }
    }
}
