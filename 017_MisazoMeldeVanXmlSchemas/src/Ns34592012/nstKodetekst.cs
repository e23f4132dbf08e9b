#pragma warning disable 1591

namespace Misazo.MeldeVan.XmlSchemas.Ns34592012
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstKodetekst {
        
        private System.Collections.Generic.List<string> overskriftField;
        
        private System.Collections.Generic.List<nstMatrisevalgPost> matrisevalgField;
        
        private System.Collections.Generic.List<nstStikkordvalg> stikkordvalgField;
        
        private object itemField;
        
        /// <remarks/>
        public nstKodetekst() {
            this.stikkordvalgField = new System.Collections.Generic.List<nstStikkordvalg>();
            this.matrisevalgField = new System.Collections.Generic.List<nstMatrisevalgPost>();
            this.overskriftField = new System.Collections.Generic.List<string>();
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
        public System.Collections.Generic.List<nstMatrisevalgPost> Matrisevalg {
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
    }
}

#pragma warning restore 1591
