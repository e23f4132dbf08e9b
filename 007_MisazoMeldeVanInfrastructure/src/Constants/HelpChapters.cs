/*
 * Each member carries the name of its help page in EnumMemberAttribute.Value, which is what
 * serializers honouring that attribute write and read instead of the member name. So a member can
 * be renamed without changing its page, but editing a Value points the chapter elsewhere. Values
 * cannot be derived mechanically from member names: InvoiceCreation_Timework gives
 * "invoicecreation-timework", while Invoice_Create_Calculations gives
 * "invoice-create-calculations". The numeric values are implicit and follow declaration order, so
 * inserting a member shifts every later number.
 */
using System.Runtime.Serialization;

namespace Misazo.MeldeVan.Infrastructure.Constants;

/// <summary>
/// Chapters of the online help; each value names its page, appended to the help address.
/// </summary>
public enum HelpChapters
{
    /// <summary>
    /// Declared first, so it has the numeric value 0 and is the default of any unset HelpChapters
    /// field.
    /// </summary>
    [EnumMember(Value = "")]
    Empty,

    [EnumMember(Value = "basic")]
    Basic,

    [EnumMember(Value = "budget")]
    Budget,

    /// <summary>
    /// An underscore in the member name appears as a hyphen in its Value here, and the Value is all
    /// lower case.
    /// </summary>
    [EnumMember(Value = "budgetinvoicing-invoicingplan")]
    BudgetInvoicing_InvoicingPlan,

    [EnumMember(Value = "budgeting-logs")]
    Budgeting_Logs,

    [EnumMember(Value = "database")]
    Database,

    [EnumMember(Value = "evaluering")]
    Evaluering,

    [EnumMember(Value = "gdpr")]
    Gdpr,

    [EnumMember(Value = "helpstatchaptercalculatedvalues")]
    HelpStatChapterCalculatedValues,

    [EnumMember(Value = "helpstatchapterposts")]
    HelpStatChapterPosts,

    [EnumMember(Value = "helpstathours")]
    HelpStatHours,

    [EnumMember(Value = "helpstatinvoices")]
    HelpStatInvoices,

    [EnumMember(Value = "helpstatresources")]
    HelpStatResources,

    [EnumMember(Value = "housing-resourcebank")]
    Housing_ResourceBank,

    [EnumMember(Value = "housing-resourcebankrestab")]
    Housing_ResourceBankResTab,

    /// <summary>
    /// The upper-case members follow the same pattern: their Values are lower case with hyphens.
    /// </summary>
    [EnumMember(Value = "index-statandspec")]
    INDEX_STATANDSPEC,

    [EnumMember(Value = "index-statandspec-additionsposts")]
    INDEX_STATANDSPEC_ADDITIONSPOSTS,

    [EnumMember(Value = "index-statandspec-calc")]
    INDEX_STATANDSPEC_CALC,

    [EnumMember(Value = "index-statandspec-costgroup")]
    INDEX_STATANDSPEC_COSTGROUP,

    [EnumMember(Value = "index-statandspec-costposts")]
    INDEX_STATANDSPEC_COSTPOSTS,

    [EnumMember(Value = "index-statandspec-invoicelist")]
    INDEX_STATANDSPEC_INVOICELIST,

    [EnumMember(Value = "index-statandspec-stedcoderhours")]
    INDEX_STATANDSPEC_STEDCODERHOURS,

    /// <summary>
    /// Written as one word before the hyphen, unlike the Invoice_Create_ members below, which split
    /// every word.
    /// </summary>
    [EnumMember(Value = "invoicecreation-timework")]
    InvoiceCreation_Timework,

    [EnumMember(Value = "invoice-create-calculations")]
    Invoice_Create_Calculations,

    [EnumMember(Value = "invoice-create-posts")]
    Invoice_Create_Posts,

    [EnumMember(Value = "invoice-create-totals")]
    Invoice_Create_Totals,

    [EnumMember(Value = "invoice-creation-documents")]
    Invoice_Creation_Documents,

    [EnumMember(Value = "invoice-general-data")]
    Invoice_General_Data,

    [EnumMember(Value = "invoicing-linkinvoicerowtopricerequestorder")]
    Invoicing_LinkInvoiceRowToPriceRequestOrder,

    [EnumMember(Value = "logbook-daily-registration")]
    LOGBOOK_DAILY_REGISTRATION,

    [EnumMember(Value = "markupcalc")]
    MarkupCalc,

    [EnumMember(Value = "postnrlevels")]
    PostnrLevels,

    /// <summary>
    /// Members whose names are not English keep their Values unchanged, apart from case.
    /// </summary>
    [EnumMember(Value = "pris-tilbud")]
    Pris_tilbud,

    [EnumMember(Value = "priser")]
    Priser,

    [EnumMember(Value = "productionplan")]
    ProductionPlan,

    [EnumMember(Value = "productionplanpost")]
    ProductionPlanPost,

    [EnumMember(Value = "productionplanresourcessummary")]
    ProductionPlanResourcesSummary,

    [EnumMember(Value = "productionplanschedule")]
    ProductionPlanSchedule,

    [EnumMember(Value = "prognosis")]
    Prognosis,

    [EnumMember(Value = "receivableinvoicing-overview")]
    ReceivableInvoicing_Overview,

    [EnumMember(Value = "referencearea")]
    ReferenceArea,

    [EnumMember(Value = "referencebudgetdescription")]
    ReferenceBudgetDescription,

    [EnumMember(Value = "referencecalculation")]
    ReferenceCalculation,

    [EnumMember(Value = "referencecontact")]
    ReferenceContact,

    [EnumMember(Value = "referencedocument")]
    ReferenceDocument,

    /// <summary>
    /// The page for the Gemini Connected reference.
    /// </summary>
    [EnumMember(Value = "referencegeminiconnected")]
    ReferenceGeminiConnected,

    [EnumMember(Value = "referencemeasurement")]
    ReferenceMeasurement,

    [EnumMember(Value = "referenceproject")]
    ReferenceProject,

    [EnumMember(Value = "referenceprojectusers")]
    ReferenceProjectUsers,

    [EnumMember(Value = "referencetender")]
    ReferenceTender,

    [EnumMember(Value = "reports")]
    Reports,

    [EnumMember(Value = "resourcebank-register-workers")]
    ResourceBank_Register_Workers,

    [EnumMember(Value = "rights")]
    Rights,

    [EnumMember(Value = "subcontractor")]
    Subcontractor,

    [EnumMember(Value = "text")]
    Text,

    [EnumMember(Value = "timeregistration-user")]
    TimeRegistration_User,

    [EnumMember(Value = "userdefined")]
    UserDefined,

    /// <summary>
    /// Differs from UserDefined only by its suffix, so the two Values must stay distinct.
    /// </summary>
    [EnumMember(Value = "userdefinedfields")]
    UserDefinedFields,
}
