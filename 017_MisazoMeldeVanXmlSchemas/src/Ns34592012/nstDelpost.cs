#pragma warning disable 1591

namespace Misazo.MeldeVan.XmlSchemas.Ns34592012
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstDelpost {
        
        private string tekstField;
        
        private string kodeField;
        
        private System.Collections.Generic.List<string> overskriftField;
        
        private System.Collections.Generic.List<nstMatrisevalgDelpost> matrisevalgField;
        
        private System.Collections.Generic.List<nstStikkordvalg> stikkordvalgField;
        
        private object itemField;
        
        private string mengderegelField;
        
        private string enhetField;
        
        /// <remarks/>
        public nstDelpost() {
            this.stikkordvalgField = new System.Collections.Generic.List<nstStikkordvalg>();
            this.matrisevalgField = new System.Collections.Generic.List<nstMatrisevalgDelpost>();
            this.overskriftField = new System.Collections.Generic.List<string>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Tekst {
            get {
                return this.tekstField;
            }
            set {
                this.tekstField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Kode {
            get {
                return this.kodeField;
            }
            set {
                this.kodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Overskrift", DataType="normalizedString")]
        public System.Collections.Generic.List<string> Overskrift {
            get {
                return this.overskriftField;
            }
            set {
                this.overskriftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Matrisevalg")]
        public System.Collections.Generic.List<nstMatrisevalgDelpost> Matrisevalg {
            get {
                return this.matrisevalgField;
            }
            set {
                this.matrisevalgField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Stikkordvalg")]
        public System.Collections.Generic.List<nstStikkordvalg> Stikkordvalg {
            get {
                return this.stikkordvalgField;
            }
            set {
                this.stikkordvalgField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AndreKravJa", typeof(nstAndreKravJa))]
        [System.Xml.Serialization.XmlElementAttribute("AndreKravNei", typeof(nstAndreKravNei))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Mengderegel {
            get {
                return this.mengderegelField;
            }
            set {
                this.mengderegelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string Enhet {
            get {
                return this.enhetField;
            }
            set {
                this.enhetField = value;
            }
        }
    }
}

#pragma warning restore 1591
