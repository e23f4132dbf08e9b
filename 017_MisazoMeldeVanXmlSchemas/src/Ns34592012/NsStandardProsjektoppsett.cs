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
    [XmlRootAttribute(Namespace="http://www.standard.no/ns3459", IsNullable=true)]
    public partial class nstProsjektdeltakerListe {
        private List<nstProsjektdeltaker> prosjektdeltakerField;

        public nstProsjektdeltakerListe() {
            this.prosjektdeltakerField = new List<nstProsjektdeltaker>();
        }

        [XmlElementAttribute("Prosjektdeltaker")]
        public List<nstProsjektdeltaker> Prosjektdeltaker {
            get {
                return this.prosjektdeltakerField;
            }
            set {
                this.prosjektdeltakerField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    [XmlRootAttribute(Namespace="http://www.standard.no/ns3459", IsNullable=true)]
    public partial class nstRolleListe {
        private List<nstRolle> rolleField;

        public nstRolleListe() {
            this.rolleField = new List<nstRolle>();
        }

        [XmlElementAttribute("Rolle")]
        public List<nstRolle> Rolle {
            get {
                return this.rolleField;
            }
            set {
                this.rolleField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    [XmlRootAttribute(Namespace="http://www.standard.no/ns3459", IsNullable=true)]
    public partial class nstAnbyderListe {
        private List<nstAnbyder> anbyderField;

        public nstAnbyderListe() {
            this.anbyderField = new List<nstAnbyder>();
        }

        [XmlElementAttribute("Anbyder")]
        public List<nstAnbyder> Anbyder {
            get {
                return this.anbyderField;
            }
            set {
                this.anbyderField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    [XmlRootAttribute(Namespace="http://www.standard.no/ns3459", IsNullable=true)]
    public partial class nstPostnrdelTypeListe {
        private List<nstPostnrdelType> postnrdelTypeField;

        public nstPostnrdelTypeListe() {
            this.postnrdelTypeField = new List<nstPostnrdelType>();
        }

        [XmlElementAttribute("PostnrdelType")]
        public List<nstPostnrdelType> PostnrdelType {
            get {
                return this.postnrdelTypeField;
            }
            set {
                this.postnrdelTypeField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(TypeName="nstPostnrdelKodeListe", Namespace="http://www.standard.no/ns3459")]
    [XmlRootAttribute("nstPostnrdelKodeListe", Namespace="http://www.standard.no/ns3459", IsNullable=true)]
    public partial class nstPostnrdelKodeListe1 {
        private List<nstPostnrdelKode> postnrdelKodeField;

        public nstPostnrdelKodeListe1() {
            this.postnrdelKodeField = new List<nstPostnrdelKode>();
        }

        [XmlElementAttribute("PostnrdelKode")]
        public List<nstPostnrdelKode> PostnrdelKode {
            get {
                return this.postnrdelKodeField;
            }
            set {
                this.postnrdelKodeField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    [XmlRootAttribute(Namespace="http://www.standard.no/ns3459", IsNullable=true)]
    public partial class nstEgenskapListe {
        private List<nstEgenskap> egenskapField;

        public nstEgenskapListe() {
            this.egenskapField = new List<nstEgenskap>();
        }

        [XmlElementAttribute("Egenskap")]
        public List<nstEgenskap> Egenskap {
            get {
                return this.egenskapField;
            }
            set {
                this.egenskapField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    [XmlRootAttribute(Namespace="http://www.standard.no/ns3459", IsNullable=true)]
    public partial class nstPostnrdelListe {
        private List<nstPostnrdel> postnrdelField;

        public nstPostnrdelListe() {
            this.postnrdelField = new List<nstPostnrdel>();
        }

        [XmlElementAttribute("Postnrdel")]
        public List<nstPostnrdel> Postnrdel {
            get {
                return this.postnrdelField;
            }
            set {
                this.postnrdelField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    [XmlRootAttribute(Namespace="http://www.standard.no/ns3459", IsNullable=true)]
    public partial class nstDelmengdeListe {
        private List<nstDelmengde> delmengdeField;

        public nstDelmengdeListe() {
            this.delmengdeField = new List<nstDelmengde>();
        }

        [XmlElementAttribute("Delmengde")]
        public List<nstDelmengde> Delmengde {
            get {
                return this.delmengdeField;
            }
            set {
                this.delmengdeField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    [XmlRootAttribute(Namespace="http://www.standard.no/ns3459", IsNullable=true)]
    public partial class nstDelmengdeListeProsjektdata {
        private List<nstDelmengdeProsjektdata> delmengdeField;

        public nstDelmengdeListeProsjektdata() {
            this.delmengdeField = new List<nstDelmengdeProsjektdata>();
        }

        [XmlElementAttribute("Delmengde")]
        public List<nstDelmengdeProsjektdata> Delmengde {
            get {
                return this.delmengdeField;
            }
            set {
                this.delmengdeField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    [XmlRootAttribute(Namespace="http://www.standard.no/ns3459", IsNullable=true)]
    public partial class nstAvgiftListe {
        private List<nstAvgift> avgiftField;

        public nstAvgiftListe() {
            this.avgiftField = new List<nstAvgift>();
        }

        [XmlElementAttribute("Avgift")]
        public List<nstAvgift> Avgift {
            get {
                return this.avgiftField;
            }
            set {
                this.avgiftField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    [XmlRootAttribute(Namespace="http://www.standard.no/ns3459", IsNullable=true)]
    public partial class nstAvgiftListeProsjektdata {
        private List<nstAvgiftProsjektdata> avgiftField;

        public nstAvgiftListeProsjektdata() {
            this.avgiftField = new List<nstAvgiftProsjektdata>();
        }

        [XmlElementAttribute("Avgift")]
        public List<nstAvgiftProsjektdata> Avgift {
            get {
                return this.avgiftField;
            }
            set {
                this.avgiftField = value;
            }
        }
    }
}
