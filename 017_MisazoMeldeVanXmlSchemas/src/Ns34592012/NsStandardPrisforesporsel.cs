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
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public partial class nstPrisforesporsel {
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

        [XmlElementAttribute("ProsjektNS", typeof(nstProsjektNSPrisforesporsel))]
        [XmlElementAttribute("ProsjektProsess", typeof(nstProsjektProsessPrisforesporsel))]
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
    public partial class nstInnholdProsessPrisforesporsel {
        private List<nstPostProsessPrisforesporsel> postField;

        public nstInnholdProsessPrisforesporsel() {
            this.postField = new List<nstPostProsessPrisforesporsel>();
        }

        [XmlElementAttribute("Post")]
        public List<nstPostProsessPrisforesporsel> Post {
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
    public partial class nstInnholdProsessPristilbud {
        private List<nstPostProsessPristilbud> postField;

        public nstInnholdProsessPristilbud() {
            this.postField = new List<nstPostProsessPristilbud>();
        }

        [XmlElementAttribute("Post")]
        public List<nstPostProsessPristilbud> Post {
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
    public partial class nstInnholdNSPristilbud {
        private List<nstPostNSPristilbud> postField;

        public nstInnholdNSPristilbud() {
            this.postField = new List<nstPostNSPristilbud>();
        }

        [XmlElementAttribute("Post")]
        public List<nstPostNSPristilbud> Post {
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
    public partial class nstInnholdNSPrisforesporsel {
        private List<nstPostNSPrisforesporsel> postField;

        public nstInnholdNSPrisforesporsel() {
            this.postField = new List<nstPostNSPrisforesporsel>();
        }

        [XmlElementAttribute("Post")]
        public List<nstPostNSPrisforesporsel> Post {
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
    public partial class nstProsjektNSPrisforesporsel : nstProsjekt {
        private string navnField;
        private string beskrivelseField;
        private string valutaField;
        private List<nstProsjektdeltaker> prosjektdeltakereField;
        private List<nstAnbyder> anbydereField;
        private nstPostnrplan postnrplanField;
        private List<nstEgenskap> egenskaperField;
        private List<nstPostNSPrisforesporsel> posterField;

        public nstProsjektNSPrisforesporsel() {
            this.posterField = new List<nstPostNSPrisforesporsel>();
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
        public List<nstPostNSPrisforesporsel> Poster {
            get {
                return this.posterField;
            }
            set {
                this.posterField = value;
            }
        }
    }
}
