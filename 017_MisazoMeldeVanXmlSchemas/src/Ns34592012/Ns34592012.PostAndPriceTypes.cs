using System.Xml.Serialization;

namespace Misazo.MeldeVan.XmlSchemas.Ns34592012;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
public class nstKravC {
    
    private nstTekst tekstField;
    
    private nstKravCGruppe gruppeField;
    
    private nstKravCOverskrift overskriftField;
    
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
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public nstKravCGruppe Gruppe {
        get {
            return this.gruppeField;
        }
        set {
            this.gruppeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public nstKravCOverskrift Overskrift {
        get {
            return this.overskriftField;
        }
        set {
            this.overskriftField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
public class nstKravD {
    
    private nstTekst tekstField;
    
    private nstKravDGruppe gruppeField;
    
    private nstKravDOverskrift overskriftField;
    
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
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public nstKravDGruppe Gruppe {
        get {
            return this.gruppeField;
        }
        set {
            this.gruppeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public nstKravDOverskrift Overskrift {
        get {
            return this.overskriftField;
        }
        set {
            this.overskriftField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
public class nstKravE {
    
    private nstTekst tekstField;
    
    private nstKravEGruppe gruppeField;
    
    private nstKravEOverskrift overskriftField;
    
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
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public nstKravEGruppe Gruppe {
        get {
            return this.gruppeField;
        }
        set {
            this.gruppeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public nstKravEOverskrift Overskrift {
        get {
            return this.overskriftField;
        }
        set {
            this.overskriftField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
public class nstKravX {
    
    private nstTekst tekstField;
    
    private nstKravXGruppe gruppeField;
    
    private nstKravXOverskrift overskriftField;
    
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
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public nstKravXGruppe Gruppe {
        get {
            return this.gruppeField;
        }
        set {
            this.gruppeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public nstKravXOverskrift Overskrift {
        get {
            return this.overskriftField;
        }
        set {
            this.overskriftField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
public class nstAndreKravNei {
    
    private nstAndreKravNeiTekst tekstField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public nstAndreKravNeiTekst Tekst {
        get {
            return this.tekstField;
        }
        set {
            this.tekstField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
public class nstTilleggskode {
    
    private string idField;
    
    private string typeField;
    
    private bool leggesTilField;
    
    private nstTekst tekstField;
    
    public nstTilleggskode() {
        this.leggesTilField = false;
    }
    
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string Type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    /// <remarks/>
    public bool LeggesTil {
        get {
            return this.leggesTilField;
        }
        set {
            this.leggesTilField = value;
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
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
public class nstPrisinfoPristilbud : nstPrisinfo {
    
    private string enhetField;
    
    private decimal mengdeField;
    
    private System.Collections.Generic.List<nstDelmengde> delmengderField;

    private decimal enhetsprisField;
    
    private decimal sumField;
    
    private System.Collections.Generic.List<nstAvgift> avgifterField;
    
    private bool opsjonField;
    
    public nstPrisinfoPristilbud() {
        this.avgifterField = new System.Collections.Generic.List<nstAvgift>();
        this.delmengderField = new System.Collections.Generic.List<nstDelmengde>();
        this.opsjonField = false;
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
    
    /// <remarks/>
    public decimal Mengde {
        get {
            return this.mengdeField;
        }
        set {
            this.mengdeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("Delmengde", IsNullable=false)]
    public System.Collections.Generic.List<nstDelmengde> Delmengder {
        get {
            return this.delmengderField;
        }
        set {
            this.delmengderField = value;
        }
    }
    
    /// <remarks/>
    public decimal Enhetspris {
        get {
            return this.enhetsprisField;
        }
        set {
            this.enhetsprisField = value;
        }
    }
    
    /// <remarks/>
    public decimal Sum {
        get {
            return this.sumField;
        }
        set {
            this.sumField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("Avgift", IsNullable=false)]
    public System.Collections.Generic.List<nstAvgift> Avgifter {
        get {
            return this.avgifterField;
        }
        set {
            this.avgifterField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool Opsjon {
        get {
            return this.opsjonField;
        }
        set {
            this.opsjonField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
public class nstDelmengde {
    
    private string idField;
    
    private decimal mengdeField;
    
    private string tekstField;
    
    private System.Collections.Generic.List<nstEgenskap> egenskaperField;
    
    public nstDelmengde() {
        this.egenskaperField = new System.Collections.Generic.List<nstEgenskap>();
    }
    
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
    
    /// <remarks/>
    public decimal Mengde {
        get {
            return this.mengdeField;
        }
        set {
            this.mengdeField = value;
        }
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
    [System.Xml.Serialization.XmlArrayItemAttribute("Egenskap", IsNullable=false)]
    public System.Collections.Generic.List<nstEgenskap> Egenskaper {
        get {
            return this.egenskaperField;
        }
        set {
            this.egenskaperField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
public class nstAvgift {
    
    private nseAvgifttype typeField;
    
    private decimal andelField;
    
    private decimal satsField;
    
    /// <remarks/>
    public nseAvgifttype Type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    /// <remarks/>
    public decimal Andel {
        get {
            return this.andelField;
        }
        set {
            this.andelField = value;
        }
    }
    
    /// <remarks/>
    public decimal Sats {
        get {
            return this.satsField;
        }
        set {
            this.satsField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPrisinfoAvregning))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPrisinfoPristilbud))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPrisinfoPrisforesporsel))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPrisinfoProsjektdata))]
public class nstPrisinfo {
    
    private string alternativIDField;
    
    private string valutaField;
    
    private string mengderegelField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string AlternativID {
        get {
            return this.alternativIDField;
        }
        set {
            this.alternativIDField = value;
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
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string Mengderegel {
        get {
            return this.mengderegelField;
        }
        set {
            this.mengderegelField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
public class nstPrisinfoAvregning : nstPrisinfo {
    
    private string enhetField;

    private decimal? mengdeField;
    
    private System.Collections.Generic.List<nstDelmengde> delmengderField;

    private decimal? enhetsprisField;

    private decimal? sumField;
    
    private decimal utfortMengdeField;
    
    private decimal utfortSumField;
    
    private System.Collections.Generic.List<nstAvgift> utfortAvgifterField;
    
    public nstPrisinfoAvregning() {
        this.utfortAvgifterField = new System.Collections.Generic.List<nstAvgift>();
        this.delmengderField = new System.Collections.Generic.List<nstDelmengde>();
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
    
    /// <remarks/>
    public decimal Mengde {
        get {
            return this.mengdeField ?? 0m;
        }
        set {
            this.mengdeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool MengdeSpecified {
        get {
            return this.mengdeField != null;
        }
        set {
            if ((value == false)) {
                this.mengdeField = null;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("Delmengde", IsNullable=false)]
    public System.Collections.Generic.List<nstDelmengde> Delmengder {
        get {
            return this.delmengderField;
        }
        set {
            this.delmengderField = value;
        }
    }
    
    /// <remarks/>
    public decimal Enhetspris {
        get {
            return this.enhetsprisField ?? 0m;
        }
        set {
            this.enhetsprisField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool EnhetsprisSpecified {
        get {
            return this.enhetsprisField != null;
        }
        set {
            if ((value == false)) {
                this.enhetsprisField = null;
            }
        }
    }
    
    /// <remarks/>
    public decimal Sum {
        get {
            return this.sumField ?? 0m;
        }
        set {
            this.sumField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SumSpecified {
        get {
            return this.sumField != null;
        }
        set {
            if ((value == false)) {
                this.sumField = null;
            }
        }
    }
    
    /// <remarks/>
    public decimal UtfortMengde {
        get {
            return this.utfortMengdeField;
        }
        set {
            this.utfortMengdeField = value;
        }
    }
    
    /// <remarks/>
    public decimal UtfortSum {
        get {
            return this.utfortSumField;
        }
        set {
            this.utfortSumField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("Avgift", IsNullable=false)]
    public System.Collections.Generic.List<nstAvgift> UtfortAvgifter {
        get {
            return this.utfortAvgifterField;
        }
        set {
            this.utfortAvgifterField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
public class nstPrisinfoPrisforesporsel : nstPrisinfo {
    
    private string enhetField;
    
    private decimal mengdeField;
    
    private System.Collections.Generic.List<nstDelmengde> delmengderField;
    
    private bool opsjonField;
    
    public nstPrisinfoPrisforesporsel() {
        this.delmengderField = new System.Collections.Generic.List<nstDelmengde>();
        this.opsjonField = false;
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
    
    /// <remarks/>
    public decimal Mengde {
        get {
            return this.mengdeField;
        }
        set {
            this.mengdeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("Delmengde", IsNullable=false)]
    public System.Collections.Generic.List<nstDelmengde> Delmengder {
        get {
            return this.delmengderField;
        }
        set {
            this.delmengderField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool Opsjon {
        get {
            return this.opsjonField;
        }
        set {
            this.opsjonField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
public class nstPrisinfoProsjektdata : nstPrisinfo {
    
    private string enhetField;
    
    private decimal mengdeField;
    
    private System.Collections.Generic.List<nstDelmengdeProsjektdata> delmengderField;
    
    private decimal? enhetsprisField;
    
    private decimal? sumField;
    
    private System.Collections.Generic.List<nstAvgiftProsjektdata> avgifterField;
    
    private System.Collections.Generic.List<nstAnbyderpris> anbyderpriserField;
    
    private bool opsjonField;
    
    public nstPrisinfoProsjektdata() {
        this.anbyderpriserField = new System.Collections.Generic.List<nstAnbyderpris>();
        this.avgifterField = new System.Collections.Generic.List<nstAvgiftProsjektdata>();
        this.delmengderField = new System.Collections.Generic.List<nstDelmengdeProsjektdata>();
        this.opsjonField = false;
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
    
    /// <remarks/>
    public decimal Mengde {
        get {
            return this.mengdeField;
        }
        set {
            this.mengdeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("Delmengde", IsNullable=false)]
    public System.Collections.Generic.List<nstDelmengdeProsjektdata> Delmengder {
        get {
            return this.delmengderField;
        }
        set {
            this.delmengderField = value;
        }
    }
    
    /// <remarks/>
    public decimal Enhetspris {
        get {
            return this.enhetsprisField ?? 0m;
        }
        set {
            this.enhetsprisField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool EnhetsprisSpecified {
        get {
            return this.enhetsprisField != null;
        }
        set {
            if ((value == false)) {
                this.enhetsprisField = null;
            }
        }
    }
    
    /// <remarks/>
    public decimal Sum {
        get {
            return this.sumField ?? 0m;
        }
        set {
            this.sumField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SumSpecified {
        get {
            return this.sumField != null;
        }
        set {
            if ((value == false)) {
                this.sumField = null;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("Avgift", IsNullable=false)]
    public System.Collections.Generic.List<nstAvgiftProsjektdata> Avgifter {
        get {
            return this.avgifterField;
        }
        set {
            this.avgifterField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("Anbyderpris", IsNullable=false)]
    public System.Collections.Generic.List<nstAnbyderpris> Anbyderpriser {
        get {
            return this.anbyderpriserField;
        }
        set {
            this.anbyderpriserField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(false)]
    public bool Opsjon {
        get {
            return this.opsjonField;
        }
        set {
            this.opsjonField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
public class nstDelmengdeProsjektdata {
    
    private string idField;
    
    private decimal mengdeField;
    
    private string tekstField;
    
    private System.Collections.Generic.List<nstEgenskap> egenskaperField;
    
    public nstDelmengdeProsjektdata() {
        this.egenskaperField = new System.Collections.Generic.List<nstEgenskap>();
    }
    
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
    
    /// <remarks/>
    public decimal Mengde {
        get {
            return this.mengdeField;
        }
        set {
            this.mengdeField = value;
        }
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
    [System.Xml.Serialization.XmlArrayItemAttribute("Egenskap", IsNullable=false)]
    public System.Collections.Generic.List<nstEgenskap> Egenskaper {
        get {
            return this.egenskaperField;
        }
        set {
            this.egenskaperField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
public class nstAvgiftProsjektdata {
    
    private nseAvgifttype typeField;
    
    private decimal andelField;
    
    private decimal satsField;
    
    /// <remarks/>
    public nseAvgifttype Type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    /// <remarks/>
    public decimal Andel {
        get {
            return this.andelField;
        }
        set {
            this.andelField = value;
        }
    }
    
    /// <remarks/>
    public decimal Sats {
        get {
            return this.satsField;
        }
        set {
            this.satsField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
public class nstAnbyderpris {
    
    private string anbyderIDField;
    
    private decimal enhetsprisField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="normalizedString")]
    public string AnbyderID {
        get {
            return this.anbyderIDField;
        }
        set {
            this.anbyderIDField = value;
        }
    }
    
    /// <remarks/>
    public decimal Enhetspris {
        get {
            return this.enhetsprisField;
        }
        set {
            this.enhetsprisField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostProsessAvregning))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostProsessPristilbud))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostProsessPrisforesporsel))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostProsessProsjektdata))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostNSAvregning))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostNSPristilbud))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostNSPrisforesporsel))]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(nstPostNSProsjektdata))]
public class nstPost {
    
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
public class nstPostProsessAvregning : nstPost {
    
    private string postnrField;
    
    private System.Collections.Generic.List<nstPostnrdel> postnrdelerField;
    
    private System.Collections.Generic.List<nstEgenskap> egenskaperField;
    
    private nstKodeProsess kodeField;
    
    private nstTilleggskode tilleggskodeField;
    
    private nstTekst overskriftField;
    
    private nstTekst tekstField;
    
    private nstTekst kommentarField;
    
    private nstTekst internKommentarField;
    
    private nstPrisinfoAvregning prisinfoField;
    
    public nstPostProsessAvregning() {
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
public class nstKodeProsess {
    
    private string idField;
    
    private string typeField;
    
    private string revisjonField;
    
    private nstTekst overskriftField;
    
    private nstTekst tekstField;
    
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
    
    /// <remarks/>
    public string Type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="gYear")]
    public string Revisjon {
        get {
            return this.revisjonField;
        }
        set {
            this.revisjonField = value;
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
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18053")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.standard.no/ns3459")]
public class nstPostProsessPristilbud : nstPost {
    
    private string postnrField;
    
    private System.Collections.Generic.List<nstPostnrdel> postnrdelerField;
    
    private System.Collections.Generic.List<nstEgenskap> egenskaperField;
    
    private nstKodeProsess kodeField;
    
    private nstTilleggskode tilleggskodeField;
    
    private nstTekst overskriftField;
    
    private nstTekst tekstField;
    
    private nstTekst kommentarField;
    
    private nstTekst internKommentarField;
    
    private nstPrisinfoPristilbud prisinfoField;
    
    public nstPostProsessPristilbud() {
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
    public nstPrisinfoPristilbud Prisinfo {
        get {
            return this.prisinfoField;
        }
        set {
            this.prisinfoField = value;
        }
    }
}
