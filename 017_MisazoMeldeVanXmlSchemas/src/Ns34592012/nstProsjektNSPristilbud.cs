#pragma warning disable 1591

namespace Misazo.MeldeVan.XmlSchemas.Ns34592012
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstProsjektNSPristilbud : nstProsjekt {
        
        private string navnField;
        
        private string beskrivelseField;
        
        private string valutaField;
        
        private System.Collections.Generic.List<nstProsjektdeltaker> prosjektdeltakereField;
        
        private System.Collections.Generic.List<nstAnbyder> anbydereField;
        
        private nstPostnrplan postnrplanField;
        
        private System.Collections.Generic.List<nstEgenskap> egenskaperField;
        
        private System.Collections.Generic.List<nstPostNSPristilbud> posterField;
        
        /// <remarks/>
        public nstProsjektNSPristilbud() {
            this.posterField = new System.Collections.Generic.List<nstPostNSPristilbud>();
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
        [System.Xml.Serialization.XmlArrayItemAttribute("Post", IsNullable=false)]
        public System.Collections.Generic.List<nstPostNSPristilbud> Poster {
            get {
                return this.posterField;
            }
            set {
                this.posterField = value;
            }
        }
    }
}

#pragma warning restore 1591
