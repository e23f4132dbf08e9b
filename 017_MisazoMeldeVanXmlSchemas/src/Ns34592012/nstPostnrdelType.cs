#pragma warning disable 1591

namespace Misazo.MeldeVan.XmlSchemas.Ns34592012
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
    public class nstPostnrdelType {
        
        private nsePostnrdeltype typeField;
        
        private string navnField;
        
        private bool numeriskField;
        
        private string minLengdeField;
        
        private string maksLengdeField;
        
        private string ulovligeTegnField;
        
        private string skilletegnForanField;
        
        private string skilletegnBakField;
        
        /// <remarks/>
        public nstPostnrdelType() {
            this.numeriskField = false;
            this.minLengdeField = "0";
            this.maksLengdeField = "0";
        }
        
        /// <remarks/>
        public nsePostnrdeltype Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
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
        public bool Numerisk {
            get {
                return this.numeriskField;
            }
            set {
                this.numeriskField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string MinLengde {
            get {
                return this.minLengdeField;
            }
            set {
                this.minLengdeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string MaksLengde {
            get {
                return this.maksLengdeField;
            }
            set {
                this.maksLengdeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string UlovligeTegn {
            get {
                return this.ulovligeTegnField;
            }
            set {
                this.ulovligeTegnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SkilletegnForan {
            get {
                return this.skilletegnForanField;
            }
            set {
                this.skilletegnForanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
        public string SkilletegnBak {
            get {
                return this.skilletegnBakField;
            }
            set {
                this.skilletegnBakField = value;
            }
        }
    }
}

#pragma warning restore 1591
