#pragma warning disable 1591

namespace Misazo.MeldeVan.XmlSchemas.Ns34592012
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPostNSPristilbud : nstPost {
        
        private string postnrField;
        
        private System.Collections.Generic.List<nstPostnrdel> postnrdelerField;
        
        private System.Collections.Generic.List<nstEgenskap> egenskaperField;
        
        private nstKodeNS kodeField;
        
        private nstTilleggskode tilleggskodeField;
        
        private nstTekst tekstField;
        
        private nstTekst kommentarField;
        
        private nstTekst internKommentarField;
        
        private nstPrisinfoPristilbud prisinfoField;
        
        /// <remarks/>
        public nstPostNSPristilbud() {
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
        public nstPrisinfoPristilbud Prisinfo {
            get {
                return this.prisinfoField;
            }
            set {
                this.prisinfoField = value;
            }
        }
    }
}

#pragma warning restore 1591
