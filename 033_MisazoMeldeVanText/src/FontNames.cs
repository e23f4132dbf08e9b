/*
 * Holds font family names as string constants, so code can refer to a family through a checked
 * identifier instead of a hand-typed literal. Each member is a public const whose value is the
 * family name with its spacing, case and punctuation. Its identifier is a PascalCase form of that
 * name with spaces and punctuation removed. Nothing here is computed or looked up, and the class
 * does not check that a named family is installed.
 */
namespace Misazo.MeldeVan.Text;

/// <summary>
/// Static, so it cannot be instantiated. The members are const, so their literal values are copied
/// into each calling assembly at compile time, and a changed value reaches a caller only after that
/// caller is recompiled.
/// </summary>
public static class FontNames
{
    /// <summary>
    /// Abbreviations in the family name become a capital followed by lower case in the identifier:
    /// "FB" gives Fb, "MT" gives Mt and "ITC" gives Itc, so AgencyFb holds "Agency FB".
    /// </summary>
    public const string AgencyFb = "Agency FB";
    public const string Algerian = "Algerian";
    public const string Arial = "Arial";
    /// <summary>
    /// Weight and width variants such as Black, Narrow or Rounded MT Bold are separate family names
    /// rather than style flags, so each gets its own constant whose identifier appends the variant
    /// words.
    /// </summary>
    public const string ArialBlack = "Arial Black";
    public const string ArialNarrow = "Arial Narrow";
    public const string ArialRoundedMtBold = "Arial Rounded MT Bold";
    /// <summary>
    /// These ten Bahnschrift names combine a weight word (Light, SemiLight, SemiBold) with a width
    /// word (Condensed, SemiCondensed), weight first, as in "Bahnschrift Light SemiCondensed". The
    /// string must keep exactly that order and casing.
    /// </summary>
    public const string Bahnschrift = "Bahnschrift";
    public const string BahnschriftCondensed = "Bahnschrift Condensed";
    public const string BahnschriftLight = "Bahnschrift Light";
    public const string BahnschriftLightCondensed = "Bahnschrift Light Condensed";
    public const string BahnschriftLightSemiCondensed = "Bahnschrift Light SemiCondensed";
    public const string BahnschriftSemiBold = "Bahnschrift SemiBold";
    public const string BahnschriftSemiBoldCondensed = "Bahnschrift SemiBold Condensed";
    public const string BahnschriftSemiCondensed = "Bahnschrift SemiCondensed";
    public const string BahnschriftSemiLight = "Bahnschrift SemiLight";
    public const string BahnschriftSemiLightCondensed = "Bahnschrift SemiLight Condensed";
    public const string BaskervilleOldFace = "Baskerville Old Face";
    /// <summary>
    /// Digits stay in the identifier while the space before them is dropped, since an identifier
    /// cannot hold it: Bauhaus93 holds "Bauhaus 93".
    /// </summary>
    public const string Bauhaus93 = "Bauhaus 93";
    public const string BellMt = "Bell MT";
    public const string BerlinSansFb = "Berlin Sans FB";
    public const string BerlinSansFbDemi = "Berlin Sans FB Demi";
    public const string BernardMtCondensed = "Bernard MT Condensed";
    public const string BlackadderItc = "Blackadder ITC";
    public const string BodoniMt = "Bodoni MT";
    public const string BodoniMtBlack = "Bodoni MT Black";
    public const string BodoniMtCondensed = "Bodoni MT Condensed";
    public const string BodoniMtPosterCompressed = "Bodoni MT Poster Compressed";
    public const string BookAntiqua = "Book Antiqua";
    public const string BookmanOldStyle = "Bookman Old Style";
    public const string BookshelfSymbol7 = "Bookshelf Symbol 7";
    public const string BradleyHandItc = "Bradley Hand ITC";
    public const string BritannicBold = "Britannic Bold";
    public const string Broadway = "Broadway";
    public const string BrushScriptMt = "Brush Script MT";
    public const string Calibri = "Calibri";
    public const string CalibriLight = "Calibri Light";
    public const string CalifornianFb = "Californian FB";
    public const string CalistoMt = "Calisto MT";
    public const string Cambria = "Cambria";
    /// <summary>
    /// Cambria and Cambria Math are distinct family names, so each needs its own constant.
    /// </summary>
    public const string CambriaMath = "Cambria Math";
    public const string Candara = "Candara";
    public const string Castellar = "Castellar";
    public const string Centaur = "Centaur";
    public const string Century = "Century";
    public const string CenturyGothic = "Century Gothic";
    public const string CenturySchoolbook = "Century Schoolbook";
    public const string Chiller = "Chiller";
    public const string ColonnaMt = "Colonna MT";
    public const string ComicSansMs = "Comic Sans MS";
    public const string Consolas = "Consolas";
    public const string Constantia = "Constantia";
    public const string CooperBlack = "Cooper Black";
    public const string CopperplateGothicBold = "Copperplate Gothic Bold";
    public const string CopperplateGothicLight = "Copperplate Gothic Light";
    public const string Corbel = "Corbel";
    public const string CourierNew = "Courier New";
    public const string CurlzMt = "Curlz MT";
    public const string Dubai = "Dubai";
    public const string DubaiLight = "Dubai Light";
    public const string DubaiMedium = "Dubai Medium";
    public const string Ebrima = "Ebrima";
    public const string EdwardianScriptItc = "Edwardian Script ITC";
    public const string Elephant = "Elephant";
    public const string EngraversMt = "Engravers MT";
    public const string ErasBoldItc = "Eras Bold ITC";
    public const string ErasDemiItc = "Eras Demi ITC";
    public const string ErasLightItc = "Eras Light ITC";
    public const string ErasMediumItc = "Eras Medium ITC";
    public const string FelixTitling = "Felix Titling";
    public const string FootlightMtLight = "Footlight MT Light";
    public const string Forte = "Forte";
    public const string FranklinGothicBook = "Franklin Gothic Book";
    public const string FranklinGothicDemi = "Franklin Gothic Demi";
    /// <summary>
    /// The identifier keeps the family name's abbreviation "Cond" rather than spelling it out,
    /// unlike the Bahnschrift entries, which use "Condensed".
    /// </summary>
    public const string FranklinGothicDemiCond = "Franklin Gothic Demi Cond";
    public const string FranklinGothicHeavy = "Franklin Gothic Heavy";
    public const string FranklinGothicMedium = "Franklin Gothic Medium";
    public const string FranklinGothicMediumCond = "Franklin Gothic Medium Cond";
    public const string FreestyleScript = "Freestyle Script";
    public const string FrenchScriptMt = "French Script MT";
    public const string Gabriola = "Gabriola";
    public const string Gadugi = "Gadugi";
    public const string Garamond = "Garamond";
    public const string Georgia = "Georgia";
    public const string Gigi = "Gigi";
    public const string GillSansMt = "Gill Sans MT";
    public const string GillSansMtCondensed = "Gill Sans MT Condensed";
    public const string GillSansMtExtCondensedBold = "Gill Sans MT Ext Condensed Bold";
    public const string GillSansUltraBold = "Gill Sans Ultra Bold";
    public const string GillSansUltraBoldCondensed = "Gill Sans Ultra Bold Condensed";
    public const string GloucesterMtExtraCondensed = "Gloucester MT Extra Condensed";
    public const string GoudyOldStyle = "Goudy Old Style";
    public const string GoudyStout = "Goudy Stout";
    public const string Haettenschweiler = "Haettenschweiler";
    public const string HarlowSolidItalic = "Harlow Solid Italic";
    public const string Harrington = "Harrington";
    public const string HighTowerText = "High Tower Text";
    /// <summary>
    /// The value writes "MDL2" in upper case, while the identifier writes Mdl2; SegoeMdl2Assets
    /// follows the same pattern.
    /// </summary>
    public const string HoloLensMdl2Assets = "HoloLens MDL2 Assets";
    
    public const string Impact = "Impact";
    public const string ImprintMtShadow = "Imprint MT Shadow";
    public const string InformalRoman = "Informal Roman";
    public const string InkFree = "Ink Free";
    public const string JavaneseText = "Javanese Text";
    public const string Jokerman = "Jokerman";
    public const string JuiceItc = "Juice ITC";
    public const string KristenItc = "Kristen ITC";
    public const string KunstlerScript = "Kunstler Script";
    /// <summary>
    /// "Semilight" here has a lower-case l in both value and identifier, whereas the Bahnschrift
    /// names use "SemiLight". Each value must keep the casing shown.
    /// </summary>
    public const string LeelawadeeUi = "Leelawadee UI";
    public const string LeelawadeeUiSemilight = "Leelawadee UI Semilight";
    public const string LucidaBright = "Lucida Bright";
    public const string LucidaCalligraphy = "Lucida Calligraphy";
    public const string LucidaConsole = "Lucida Console";
    public const string LucidaFax = "Lucida Fax";
    public const string LucidaHandwriting = "Lucida Handwriting";
    public const string LucidaSans = "Lucida Sans";
    public const string LucidaSansTypewriter = "Lucida Sans Typewriter";
    public const string LucidaSansUnicode = "Lucida Sans Unicode";
    public const string Magneto = "Magneto";
    public const string MaiandraGd = "Maiandra GD";
    public const string MalgunGothic = "Malgun Gothic";
    public const string MalgunGothicSemilight = "Malgun Gothic Semilight";
    public const string Marlett = "Marlett";
    public const string MaturaMtScriptCapitals = "Matura MT Script Capitals";
    /// <summary>
    /// These families keep their full prefix in both value and identifier. The JhengHei and YaHei
    /// groups each come as plain, Light, UI and UI Light.
    /// </summary>
    public const string MicrosoftHimalaya = "Microsoft Himalaya";
    public const string MicrosoftJhengHei = "Microsoft JhengHei";
    public const string MicrosoftJhengHeiLight = "Microsoft JhengHei Light";
    public const string MicrosoftJhengHeiUi = "Microsoft JhengHei UI";
    public const string MicrosoftJhengHeiUiLight = "Microsoft JhengHei UI Light";
    public const string MicrosoftNewTaiLue = "Microsoft New Tai Lue";
    public const string MicrosoftPhagsPa = "Microsoft PhagsPa";
    public const string MicrosoftSansSerif = "Microsoft Sans Serif";
    public const string MicrosoftTaiLe = "Microsoft Tai Le";
    public const string MicrosoftYaHei = "Microsoft YaHei";
    public const string MicrosoftYaHeiLight = "Microsoft YaHei Light";
    public const string MicrosoftYaHeiUi = "Microsoft YaHei UI";
    public const string MicrosoftYaHeiUiLight = "Microsoft YaHei UI Light";
    public const string MicrosoftYiBaiti = "Microsoft Yi Baiti";
    /// <summary>
    /// Punctuation is dropped from the identifier. The underscore and hyphen in
    /// "MingLiU_HKSCS-ExtB" vanish in MingLiUHkscsExtB, and the mixed case of MingLiU is kept.
    /// </summary>
    public const string MingLiUHkscsExtB = "MingLiU_HKSCS-ExtB";
    public const string MingLiUExtB = "MingLiU-ExtB";
    public const string Mistral = "Mistral";
    /// <summary>
    /// The period in the name is removed, giving ModernNo20.
    /// </summary>
    public const string ModernNo20 = "Modern No. 20";
    public const string MongolianBaiti = "Mongolian Baiti";
    public const string MonotypeCorsiva = "Monotype Corsiva";
    /// <summary>
    /// For the MS families, the identifier joins MS with the word after it: "MS PGothic" becomes
    /// MspGothic and "MS UI Gothic" becomes MsuiGothic.
    /// </summary>
    public const string MsGothic = "MS Gothic";
    public const string MsOutlook = "MS Outlook";
    public const string MspGothic = "MS PGothic";
    public const string MsReferenceSansSerif = "MS Reference Sans Serif";
    public const string MsReferenceSpecialty = "MS Reference Specialty";
    public const string MsuiGothic = "MS UI Gothic";
    /// <summary>
    /// The value keeps its lower case and underscores exactly as written, and the identifier drops
    /// the underscores.
    /// </summary>
    public const string Msofp47 = "msofp_4_7";
    public const string MtExtra = "MT Extra";
    public const string MvBoli = "MV Boli";
    public const string MyanmarText = "Myanmar Text";
    public const string NiagaraEngraved = "Niagara Engraved";
    public const string NiagaraSolid = "Niagara Solid";
    public const string NirmalaUi = "Nirmala UI";
    public const string NirmalaUiSemilight = "Nirmala UI Semilight";
    public const string NSimSun = "NSimSun";
    /// <summary>
    /// "OCR A" collapses to Ocra in the identifier.
    /// </summary>
    public const string OcraExtended = "OCR A Extended";
    public const string OldEnglishTextMt = "Old English Text MT";
    public const string Onyx = "Onyx";
    public const string PalaceScriptMt = "Palace Script MT";
    public const string PalatinoLinotype = "Palatino Linotype";
    public const string Papyrus = "Papyrus";
    public const string Parchment = "Parchment";
    public const string Perpetua = "Perpetua";
    public const string PerpetuaTitlingMt = "Perpetua Titling MT";
    public const string Playbill = "Playbill";
    public const string PMingLiUExtB = "PMingLiU-ExtB";
    public const string PoorRichard = "Poor Richard";
    public const string Pristina = "Pristina";
    public const string RageItalic = "Rage Italic";
    public const string Ravie = "Ravie";
    public const string Rockwell = "Rockwell";
    public const string RockwellCondensed = "Rockwell Condensed";
    public const string RockwellExtraBold = "Rockwell Extra Bold";
    public const string ScriptMtBold = "Script MT Bold";
    /// <summary>
    /// Like Marlett, Symbol, Webdings and the Wingdings families, this is a symbol font, so text
    /// set in it shows glyphs other than letters.
    /// </summary>
    public const string SegoeMdl2Assets = "Segoe MDL2 Assets";
    public const string SegoePrint = "Segoe Print";
    public const string SegoeScript = "Segoe Script";
    public const string SegoeUi = "Segoe UI";
    public const string SegoeUiBlack = "Segoe UI Black";
    public const string SegoeUiEmoji = "Segoe UI Emoji";
    public const string SegoeUiHistoric = "Segoe UI Historic";
    public const string SegoeUiLight = "Segoe UI Light";
    public const string SegoeUiSemibold = "Segoe UI Semibold";
    public const string SegoeUiSemilight = "Segoe UI Semilight";
    public const string SegoeUiSymbol = "Segoe UI Symbol";
    public const string ShowcardGothic = "Showcard Gothic";
    public const string SimSun = "SimSun";
    public const string SimSunExtB = "SimSun-ExtB";
    /// <summary>
    /// Sitka comes as six families that differ only by their suffix, and each value needs its exact
    /// suffix.
    /// </summary>
    public const string SitkaBanner = "Sitka Banner";
    public const string SitkaDisplay = "Sitka Display";
    public const string SitkaHeading = "Sitka Heading";
    public const string SitkaSmall = "Sitka Small";
    public const string SitkaSubheading = "Sitka Subheading";
    public const string SitkaText = "Sitka Text";
    public const string SnapItc = "Snap ITC";
    public const string Stencil = "Stencil";
    public const string Sylfaen = "Sylfaen";
    public const string Symbol = "Symbol";
    public const string Tahoma = "Tahoma";
    /// <summary>
    /// Identifier and value are identical here, with no space before the digits, unlike "Wingdings
    /// 2".
    /// </summary>
    public const string TeamViewer12 = "TeamViewer12";
    public const string TempusSansItc = "Tempus Sans ITC";
    public const string TimesNewRoman = "Times New Roman";
    public const string TrebuchetMs = "Trebuchet MS";
    public const string TwCenMt = "Tw Cen MT";
    public const string TwCenMtCondensed = "Tw Cen MT Condensed";
    public const string TwCenMtCondensedExtraBold = "Tw Cen MT Condensed Extra Bold";
    /// <summary>
    /// The declarations are not strictly alphabetical here (Webdings before Verdana, WideLatin
    /// before VinerHandItc), but the order of const declarations has no effect on their values.
    /// </summary>
    public const string Webdings = "Webdings";
    public const string Verdana = "Verdana";
    public const string WideLatin = "Wide Latin";
    public const string VinerHandItc = "Viner Hand ITC";
    public const string Wingdings = "Wingdings";
    /// <summary>
    /// Wingdings, Wingdings 2 and Wingdings 3 are three distinct families, and the number is part
    /// of the name.
    /// </summary>
    public const string Wingdings2 = "Wingdings 2";
    public const string Wingdings3 = "Wingdings 3";
    public const string Vivaldi = "Vivaldi";
    public const string VladimirScript = "Vladimir Script";
    /// <summary>
    /// Yu Gothic has seven constants: the base family plus Light and Medium, and a UI family with
    /// Light, Semibold and Semilight variants.
    /// </summary>
    public const string YuGothic = "Yu Gothic";
    public const string YuGothicLight = "Yu Gothic Light";
    public const string YuGothicMedium = "Yu Gothic Medium";
    public const string YuGothicUi = "Yu Gothic UI";
    public const string YuGothicUiLight = "Yu Gothic UI Light";
    public const string YuGothicUiSemibold = "Yu Gothic UI Semibold";
    public const string YuGothicUiSemilight = "Yu Gothic UI Semilight";
    
}
