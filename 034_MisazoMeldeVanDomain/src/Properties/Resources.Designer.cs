namespace Misazo.MeldeVan.Domain.Properties {
    /// <summary>
    ///   En sterkt typet ressursklasse, for å slå opp strengte osv.
    /// </summary>
    // Denne klassen ble automatisk generert av StronglyTypedResourceBuilder
    // klassen via et verktøy som StronglyTypedResourceBuilder kj?rer.
    // For ? legge til eller fjerne et medlem, m? du redigere .ResX-filen og deretter kj?re ResGen
    // med /str alternativet, eller du m? bygge VS-prosjektet p?nytt.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::Misazo.MeldeVan.Localization.Localization("9a7cfa3e-8076-4b9a-9d95-56b6cf9cc3ee")]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returnerer den bufrede ResourceManager-forekomsten som brukes av denne klassen.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new Misazo.MeldeVan.Localization.LocalizedResourceManager("Misazo.MeldeVan.Domain.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overstyrer gjeldende tr?ds CurrentUICulture-egenskap for alle
        ///   ressurs-oppslag som bruker denne sterkt typede ressursklassen.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AdditionCostBasis_DEVIATION_NS8405 {
            get {
                return ResourceManager.GetString("AdditionCostBasis_DEVIATION_NS8405", resourceCulture);
            }
        }
        
        public static string AdditionCostBasis_DEVIATION_NS8406 {
            get {
                return ResourceManager.GetString("AdditionCostBasis_DEVIATION_NS8406", resourceCulture);
            }
        }
        
        public static string AdditionCostBasis_DEVIATION_NS8407 {
            get {
                return ResourceManager.GetString("AdditionCostBasis_DEVIATION_NS8407", resourceCulture);
            }
        }
        
        public static string AdditionCostBasis_DEVIATION_NS8415 {
            get {
                return ResourceManager.GetString("AdditionCostBasis_DEVIATION_NS8415", resourceCulture);
            }
        }
        
        public static string AdditionCostBasis_DEVIATION_NS8416 {
            get {
                return ResourceManager.GetString("AdditionCostBasis_DEVIATION_NS8416", resourceCulture);
            }
        }
        
        public static string AdditionCostBasis_DEVIATION_NS8417 {
            get {
                return ResourceManager.GetString("AdditionCostBasis_DEVIATION_NS8417", resourceCulture);
            }
        }
        
        public static string AdditionCostBasis_NEWORDER_NS8405 {
            get {
                return ResourceManager.GetString("AdditionCostBasis_NEWORDER_NS8405", resourceCulture);
            }
        }
        
        public static string AdditionCostBasis_NEWORDER_NS8406 {
            get {
                return ResourceManager.GetString("AdditionCostBasis_NEWORDER_NS8406", resourceCulture);
            }
        }
        
        public static string AdditionCostBasis_NEWORDER_NS8407 {
            get {
                return ResourceManager.GetString("AdditionCostBasis_NEWORDER_NS8407", resourceCulture);
            }
        }
        
        public static string AdditionCostBasis_NEWORDER_NS8415 {
            get {
                return ResourceManager.GetString("AdditionCostBasis_NEWORDER_NS8415", resourceCulture);
            }
        }
        
        public static string AdditionCostBasis_NEWORDER_NS8416 {
            get {
                return ResourceManager.GetString("AdditionCostBasis_NEWORDER_NS8416", resourceCulture);
            }
        }
        
        public static string AdditionCostBasis_NEWORDER_NS8417 {
            get {
                return ResourceManager.GetString("AdditionCostBasis_NEWORDER_NS8417", resourceCulture);
            }
        }
        
        public static string AdditionCostSpecification_ADDED {
            get {
                return ResourceManager.GetString("AdditionCostSpecification_ADDED", resourceCulture);
            }
        }
        
        public static string AdditionCostSpecification_NOTADDED {
            get {
                return ResourceManager.GetString("AdditionCostSpecification_NOTADDED", resourceCulture);
            }
        }
        
        public static string AdditionPriceChange_MIXED_NS8406 {
            get {
                return ResourceManager.GetString("AdditionPriceChange_MIXED_NS8406", resourceCulture);
            }
        }
        
        public static string AdditionPriceChange_MIXED_NS8416 {
            get {
                return ResourceManager.GetString("AdditionPriceChange_MIXED_NS8416", resourceCulture);
            }
        }
        
        public static string AdditionPriceChange_NEGOTIATION_NS8405 {
            get {
                return ResourceManager.GetString("AdditionPriceChange_NEGOTIATION_NS8405", resourceCulture);
            }
        }
        
        public static string AdditionPriceChange_NEGOTIATION_NS8406 {
            get {
                return ResourceManager.GetString("AdditionPriceChange_NEGOTIATION_NS8406", resourceCulture);
            }
        }
        
        public static string AdditionPriceChange_NEGOTIATION_NS8407 {
            get {
                return ResourceManager.GetString("AdditionPriceChange_NEGOTIATION_NS8407", resourceCulture);
            }
        }
        
        public static string AdditionPriceChange_NEGOTIATION_NS8415 {
            get {
                return ResourceManager.GetString("AdditionPriceChange_NEGOTIATION_NS8415", resourceCulture);
            }
        }
        
        public static string AdditionPriceChange_NEGOTIATION_NS8416 {
            get {
                return ResourceManager.GetString("AdditionPriceChange_NEGOTIATION_NS8416", resourceCulture);
            }
        }
        
        public static string AdditionPriceChange_OFFER_NS8405 {
            get {
                return ResourceManager.GetString("AdditionPriceChange_OFFER_NS8405", resourceCulture);
            }
        }
        
        public static string AdditionPriceChange_REALCOST_NS8405 {
            get {
                return ResourceManager.GetString("AdditionPriceChange_REALCOST_NS8405", resourceCulture);
            }
        }
        
        public static string AdditionPriceChange_REALCOST_NS8406 {
            get {
                return ResourceManager.GetString("AdditionPriceChange_REALCOST_NS8406", resourceCulture);
            }
        }
        
        public static string AdditionPriceChange_REALCOST_NS8407 {
            get {
                return ResourceManager.GetString("AdditionPriceChange_REALCOST_NS8407", resourceCulture);
            }
        }
        
        public static string AdditionPriceChange_REALCOST_NS8415 {
            get {
                return ResourceManager.GetString("AdditionPriceChange_REALCOST_NS8415", resourceCulture);
            }
        }
        
        public static string AdditionPriceChange_REALCOST_NS8416 {
            get {
                return ResourceManager.GetString("AdditionPriceChange_REALCOST_NS8416", resourceCulture);
            }
        }
        
        public static string AdditionPriceChange_NEGOTIATION_NS8417 {
            get {
                return ResourceManager.GetString("AdditionPriceChange_NEGOTIATION_NS8417", resourceCulture);
            }
        }
        
        public static string AdditionPriceChange_REALCOST_NS8417 {
            get {
                return ResourceManager.GetString("AdditionPriceChange_REALCOST_NS8417", resourceCulture);
            }
        }
        
        public static string AdditionReason_DELAY_NS8405 {
            get {
                return ResourceManager.GetString("AdditionReason_DELAY_NS8405", resourceCulture);
            }
        }
        
        public static string AdditionReason_DELAY_NS8406 {
            get {
                return ResourceManager.GetString("AdditionReason_DELAY_NS8406", resourceCulture);
            }
        }
        
        public static string AdditionReason_DELAY_NS8407 {
            get {
                return ResourceManager.GetString("AdditionReason_DELAY_NS8407", resourceCulture);
            }
        }
        
        public static string AdditionReason_DELAY_NS8415 {
            get {
                return ResourceManager.GetString("AdditionReason_DELAY_NS8415", resourceCulture);
            }
        }
        
        public static string AdditionReason_DELAY_NS8416 {
            get {
                return ResourceManager.GetString("AdditionReason_DELAY_NS8416", resourceCulture);
            }
        }
        
        public static string AdditionReason_DELAY_NS8417 {
            get {
                return ResourceManager.GetString("AdditionReason_DELAY_NS8417", resourceCulture);
            }
        }
        
        public static string AdditionReason_DEVIATION_NS8405 {
            get {
                return ResourceManager.GetString("AdditionReason_DEVIATION_NS8405", resourceCulture);
            }
        }
        
        public static string AdditionReason_DEVIATION_NS8406 {
            get {
                return ResourceManager.GetString("AdditionReason_DEVIATION_NS8406", resourceCulture);
            }
        }
        
        public static string AdditionReason_DEVIATION_NS8407 {
            get {
                return ResourceManager.GetString("AdditionReason_DEVIATION_NS8407", resourceCulture);
            }
        }
        
        public static string AdditionReason_DEVIATION_NS8415 {
            get {
                return ResourceManager.GetString("AdditionReason_DEVIATION_NS8415", resourceCulture);
            }
        }
        
        public static string AdditionReason_DEVIATION_NS8416 {
            get {
                return ResourceManager.GetString("AdditionReason_DEVIATION_NS8416", resourceCulture);
            }
        }
        
        public static string AdditionReason_DEVIATION_NS8417 {
            get {
                return ResourceManager.GetString("AdditionReason_DEVIATION_NS8417", resourceCulture);
            }
        }
        
        public static string AdditionReason_WARNING1_NS8407 {
            get {
                return ResourceManager.GetString("AdditionReason_WARNING1_NS8407", resourceCulture);
            }
        }
        
        public static string AdditionReason_WARNING2_NS8407 {
            get {
                return ResourceManager.GetString("AdditionReason_WARNING2_NS8407", resourceCulture);
            }
        }
        
        public static string AdditionReason_WARNING1_NS8417 {
            get {
                return ResourceManager.GetString("AdditionReason_WARNING1_NS8417", resourceCulture);
            }
        }
        
        public static string AdditionReason_WARNING2_NS8417 {
            get {
                return ResourceManager.GetString("AdditionReason_WARNING2_NS8417", resourceCulture);
            }
        }
        
        public static string AdditionSpec_NS8405 {
            get {
                return ResourceManager.GetString("AdditionSpec_NS8405", resourceCulture);
            }
        }
        
        public static string AdditionSpec_NS8406 {
            get {
                return ResourceManager.GetString("AdditionSpec_NS8406", resourceCulture);
            }
        }
        
        public static string AdditionSpec_NS8407 {
            get {
                return ResourceManager.GetString("AdditionSpec_NS8407", resourceCulture);
            }
        }
        
        public static string AdditionSpec_NS8415 {
            get {
                return ResourceManager.GetString("AdditionSpec_NS8415", resourceCulture);
            }
        }
        
        public static string AdditionSpec_NS8416 {
            get {
                return ResourceManager.GetString("AdditionSpec_NS8416", resourceCulture);
            }
        }
        
        public static string AdditionSpec_NS8417 {
            get {
                return ResourceManager.GetString("AdditionSpec_NS8417", resourceCulture);
            }
        }
        
        public static string AdditionSpec_Regular {
            get {
                return ResourceManager.GetString("AdditionSpec_Regular", resourceCulture);
            }
        }
        
        public static string AdditionSpec_Simple {
            get {
                return ResourceManager.GetString("AdditionSpec_Simple", resourceCulture);
            }
        }
        
        public static string AdditionStandardText_CONDITION {
            get {
                return ResourceManager.GetString("AdditionStandardText_CONDITION", resourceCulture);
            }
        }
        
        public static string AdditionStandardText_DESCRIPTION {
            get {
                return ResourceManager.GetString("AdditionStandardText_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string AdditionStandardText_DRAWING {
            get {
                return ResourceManager.GetString("AdditionStandardText_DRAWING", resourceCulture);
            }
        }
        
        public static string AdditionStandardText_INSTRUCTION {
            get {
                return ResourceManager.GetString("AdditionStandardText_INSTRUCTION", resourceCulture);
            }
        }
        
        public static string AdditionStandardText_ORDER {
            get {
                return ResourceManager.GetString("AdditionStandardText_ORDER", resourceCulture);
            }
        }
        
        public static string AdditionStatus_APPROVED {
            get {
                return ResourceManager.GetString("AdditionStatus_APPROVED", resourceCulture);
            }
        }
        
        public static string AdditionStatus_COMPLETED {
            get {
                return ResourceManager.GetString("AdditionStatus_COMPLETED", resourceCulture);
            }
        }
        
        public static string AdditionStatus_CONTRACT {
            get {
                return ResourceManager.GetString("AdditionStatus_CONTRACT", resourceCulture);
            }
        }
        
        public static string AdditionStatus_DISPUTED {
            get {
                return ResourceManager.GetString("AdditionStatus_DISPUTED", resourceCulture);
            }
        }
        
        public static string AdditionStatus_INVOICED {
            get {
                return ResourceManager.GetString("AdditionStatus_INVOICED", resourceCulture);
            }
        }
        
        public static string AdditionStatus_MEMO {
            get {
                return ResourceManager.GetString("AdditionStatus_MEMO", resourceCulture);
            }
        }
        
        public static string AdditionStatus_NOTIFIED {
            get {
                return ResourceManager.GetString("AdditionStatus_NOTIFIED", resourceCulture);
            }
        }
        
        public static string AdditionStatus_REJECTED {
            get {
                return ResourceManager.GetString("AdditionStatus_REJECTED", resourceCulture);
            }
        }
        
        public static string AdditionStatus_WAITING {
            get {
                return ResourceManager.GetString("AdditionStatus_WAITING", resourceCulture);
            }
        }
        
        public static string AdditionType_CALCULATION {
            get {
                return ResourceManager.GetString("AdditionType_CALCULATION", resourceCulture);
            }
        }
        
        public static string AdditionType_COPY {
            get {
                return ResourceManager.GetString("AdditionType_COPY", resourceCulture);
            }
        }
        
        public static string AdditionType_DESIRE {
            get {
                return ResourceManager.GetString("AdditionType_DESIRE", resourceCulture);
            }
        }
        
        public static string AdditionType_DEVIATION {
            get {
                return ResourceManager.GetString("AdditionType_DEVIATION", resourceCulture);
            }
        }
        
        public static string AdditionType_MESSAGE {
            get {
                return ResourceManager.GetString("AdditionType_MESSAGE", resourceCulture);
            }
        }
        
        public static string AdditionType_NOTE {
            get {
                return ResourceManager.GetString("AdditionType_NOTE", resourceCulture);
            }
        }
        
        public static string AdditionType_OFFER {
            get {
                return ResourceManager.GetString("AdditionType_OFFER", resourceCulture);
            }
        }
        
        public static string AdditionType_TECHNCLAR {
            get {
                return ResourceManager.GetString("AdditionType_TECHNCLAR", resourceCulture);
            }
        }
        
        public static string AddressCategory_ADDRESS {
            get {
                return ResourceManager.GetString("AddressCategory_ADDRESS", resourceCulture);
            }
        }
        
        public static string AddressCategory_EMAIL {
            get {
                return ResourceManager.GetString("AddressCategory_EMAIL", resourceCulture);
            }
        }
        
        public static string AddressCategory_FAX {
            get {
                return ResourceManager.GetString("AddressCategory_FAX", resourceCulture);
            }
        }
        
        public static string AddressCategory_MOBILE {
            get {
                return ResourceManager.GetString("AddressCategory_MOBILE", resourceCulture);
            }
        }
        
        public static string AddressCategory_PHONE {
            get {
                return ResourceManager.GetString("AddressCategory_PHONE", resourceCulture);
            }
        }
        
        public static string AddressCategory_WEB {
            get {
                return ResourceManager.GetString("AddressCategory_WEB", resourceCulture);
            }
        }
        
        public static string AppModule_AccompanyLetter {
            get {
                return ResourceManager.GetString("AppModule_AccompanyLetter", resourceCulture);
            }
        }
        
        public static string AppModule_Additions {
            get {
                return ResourceManager.GetString("AppModule_Additions", resourceCulture);
            }
        }
        
        public static string AppModule_Budget {
            get {
                return ResourceManager.GetString("AppModule_Budget", resourceCulture);
            }
        }
        
        public static string AppModule_ContactRegister {
            get {
                return ResourceManager.GetString("AppModule_ContactRegister", resourceCulture);
            }
        }
        
        public static string AppModule_CostGroups {
            get {
                return ResourceManager.GetString("AppModule_CostGroups", resourceCulture);
            }
        }
        
        public static string AppModule_EmployeeRegister {
            get {
                return ResourceManager.GetString("AppModule_EmployeeRegister", resourceCulture);
            }
        }
        
        public static string AppModule_IncomingInvoicesRegister {
            get {
                return ResourceManager.GetString("AppModule_IncomingInvoicesRegister", resourceCulture);
            }
        }
        
        public static string AppModule_Invoice {
            get {
                return ResourceManager.GetString("AppModule_Invoice", resourceCulture);
            }
        }
        
        public static string AppModule_LogBook {
            get {
                return ResourceManager.GetString("AppModule_LogBook", resourceCulture);
            }
        }
        
        public static string AppModule_MachineRegister {
            get {
                return ResourceManager.GetString("AppModule_MachineRegister", resourceCulture);
            }
        }
        
        public static string AppModule_Measurements {
            get {
                return ResourceManager.GetString("AppModule_Measurements", resourceCulture);
            }
        }
        
        public static string AppModule_Metadata {
            get {
                return ResourceManager.GetString("AppModule_Metadata", resourceCulture);
            }
        }
        
        public static string AppModule_ProdCodeStatistics {
            get {
                return ResourceManager.GetString("AppModule_ProdCodeStatistics", resourceCulture);
            }
        }
        
        public static string AppModule_ProductionPlan {
            get {
                return ResourceManager.GetString("AppModule_ProductionPlan", resourceCulture);
            }
        }
        
        public static string AppModule_ProjectReport {
            get {
                return ResourceManager.GetString("AppModule_ProjectReport", resourceCulture);
            }
        }
        
        public static string AppModule_ResourceBank {
            get {
                return ResourceManager.GetString("AppModule_ResourceBank", resourceCulture);
            }
        }
        
        public static string AppModule_ResourceStatistics {
            get {
                return ResourceManager.GetString("AppModule_ResourceStatistics", resourceCulture);
            }
        }
        
        public static string AppModule_Subcontracting {
            get {
                return ResourceManager.GetString("AppModule_Subcontracting", resourceCulture);
            }
        }
        
        public static string AppModule_TimeRegister {
            get {
                return ResourceManager.GetString("AppModule_TimeRegister", resourceCulture);
            }
        }
        
        public static string AppModule_TimeStatistics {
            get {
                return ResourceManager.GetString("AppModule_TimeStatistics", resourceCulture);
            }
        }
        
        public static string BudgetRelation_Invoice {
            get {
                return ResourceManager.GetString("BudgetRelation_Invoice", resourceCulture);
            }
        }
        
        public static string BudgetRelation_Measurements {
            get {
                return ResourceManager.GetString("BudgetRelation_Measurements", resourceCulture);
            }
        }
        
        public static string BudgetRelation_ProductionPlan {
            get {
                return ResourceManager.GetString("BudgetRelation_ProductionPlan", resourceCulture);
            }
        }
        
        public static string BudgetRelation_Tender {
            get {
                return ResourceManager.GetString("BudgetRelation_Tender", resourceCulture);
            }
        }
        
        public static string ContractStandard_HousingAct {
            get {
                return ResourceManager.GetString("ContractStandard_HousingAct", resourceCulture);
            }
        }
        
        public static string ContractStandard_Ns3430 {
            get {
                return ResourceManager.GetString("ContractStandard_Ns3430", resourceCulture);
            }
        }
        
        public static string ContractStandard_Ns8405 {
            get {
                return ResourceManager.GetString("ContractStandard_Ns8405", resourceCulture);
            }
        }
        
        public static string ContractStandard_Ns8406 {
            get {
                return ResourceManager.GetString("ContractStandard_Ns8406", resourceCulture);
            }
        }
        
        public static string ContractStandard_Ns8407 {
            get {
                return ResourceManager.GetString("ContractStandard_Ns8407", resourceCulture);
            }
        }
        
        public static string ContractStandard_Ns8415 {
            get {
                return ResourceManager.GetString("ContractStandard_Ns8415", resourceCulture);
            }
        }
        
        public static string ContractStandard_Ns8416 {
            get {
                return ResourceManager.GetString("ContractStandard_Ns8416", resourceCulture);
            }
        }
        
        public static string ContractStandard_Ns8417 {
            get {
                return ResourceManager.GetString("ContractStandard_Ns8417", resourceCulture);
            }
        }
        
        public static string ContractType_NS8405 {
            get {
                return ResourceManager.GetString("ContractType_NS8405", resourceCulture);
            }
        }
        
        public static string ContractType_NS8406 {
            get {
                return ResourceManager.GetString("ContractType_NS8406", resourceCulture);
            }
        }
        
        public static string ContractType_NS8407 {
            get {
                return ResourceManager.GetString("ContractType_NS8407", resourceCulture);
            }
        }
        
        public static string ContractType_NS8415 {
            get {
                return ResourceManager.GetString("ContractType_NS8415", resourceCulture);
            }
        }
        
        public static string ContractType_NS8416 {
            get {
                return ResourceManager.GetString("ContractType_NS8416", resourceCulture);
            }
        }
        
        public static string ContractType_NS8417 {
            get {
                return ResourceManager.GetString("ContractType_NS8417", resourceCulture);
            }
        }
        
        public static string ContractType_REGULAR {
            get {
                return ResourceManager.GetString("ContractType_REGULAR", resourceCulture);
            }
        }
        
        public static string CustomerCategory_Customer {
            get {
                return ResourceManager.GetString("CustomerCategory_Customer", resourceCulture);
            }
        }
        
        public static string CustomerCategory_Supplier {
            get {
                return ResourceManager.GetString("CustomerCategory_Supplier", resourceCulture);
            }
        }
        
        public static string ErrorSelectAllWorkcodeValues {
            get {
                return ResourceManager.GetString("ErrorSelectAllWorkcodeValues", resourceCulture);
            }
        }
        
        public static string GeminiConnectedProjectStatus_Active {
            get {
                return ResourceManager.GetString("GeminiConnectedProjectStatus_Active", resourceCulture);
            }
        }
        
        public static string GeminiConnectedProjectStatus_Closed {
            get {
                return ResourceManager.GetString("GeminiConnectedProjectStatus_Closed", resourceCulture);
            }
        }
        
        public static string GeminiConnectedProjectStatus_Deleted {
            get {
                return ResourceManager.GetString("GeminiConnectedProjectStatus_Deleted", resourceCulture);
            }
        }
        
        public static string GeminiConnectedProjectStatus_NotConnected {
            get {
                return ResourceManager.GetString("GeminiConnectedProjectStatus_NotConnected", resourceCulture);
            }
        }
        
        public static string GeminiEventStatus_Accepted {
            get {
                return ResourceManager.GetString("GeminiEventStatus_Accepted", resourceCulture);
            }
        }
        
        public static string GeminiEventStatus_Denied {
            get {
                return ResourceManager.GetString("GeminiEventStatus_Denied", resourceCulture);
            }
        }
        
        public static string GeminiEventStatus_Pending {
            get {
                return ResourceManager.GetString("GeminiEventStatus_Pending", resourceCulture);
            }
        }
        
        public static string InvoiceImportMode_CostRows {
            get {
                return ResourceManager.GetString("InvoiceImportMode_CostRows", resourceCulture);
            }
        }
        
        public static string InvoiceImportMode_Invoices {
            get {
                return ResourceManager.GetString("InvoiceImportMode_Invoices", resourceCulture);
            }
        }
        
        public static string LogoAlignment_Left {
            get {
                return ResourceManager.GetString("LogoAlignment_Left", resourceCulture);
            }
        }
        
        public static string LogoAlignment_Middle {
            get {
                return ResourceManager.GetString("LogoAlignment_Middle", resourceCulture);
            }
        }
        
        public static string LogoAlignment_Right {
            get {
                return ResourceManager.GetString("LogoAlignment_Right", resourceCulture);
            }
        }
        
        public static string MeasurementClosing {
            get {
                return ResourceManager.GetString("MeasurementClosing", resourceCulture);
            }
        }
        
        public static string MeasurementClosingPost {
            get {
                return ResourceManager.GetString("MeasurementClosingPost", resourceCulture);
            }
        }
        
        public static string MeasurementPost {
            get {
                return ResourceManager.GetString("MeasurementPost", resourceCulture);
            }
        }
        
        public static string MeasurementRegular {
            get {
                return ResourceManager.GetString("MeasurementRegular", resourceCulture);
            }
        }
        
        public static string MeasurementReportFileTemplate_DatePostNrNoticeNr {
            get {
                return ResourceManager.GetString("MeasurementReportFileTemplate_DatePostNrNoticeNr", resourceCulture);
            }
        }
        
        public static string MeasurementReportFileTemplate_PostNrNoticeNrDate {
            get {
                return ResourceManager.GetString("MeasurementReportFileTemplate_PostNrNoticeNrDate", resourceCulture);
            }
        }
        
        public static string MeasurementReportLocation_ChapterLevel1 {
            get {
                return ResourceManager.GetString("MeasurementReportLocation_ChapterLevel1", resourceCulture);
            }
        }
        
        public static string MeasurementReportLocation_PostLevel {
            get {
                return ResourceManager.GetString("MeasurementReportLocation_PostLevel", resourceCulture);
            }
        }
        
        public static string MeasurementStatus_CALCULATION {
            get {
                return ResourceManager.GetString("MeasurementStatus_CALCULATION", resourceCulture);
            }
        }
        
        public static string MeasurementStatus_CLOSED {
            get {
                return ResourceManager.GetString("MeasurementStatus_CLOSED", resourceCulture);
            }
        }
        
        public static string MeasurementStatus_DISPUTED {
            get {
                return ResourceManager.GetString("MeasurementStatus_DISPUTED", resourceCulture);
            }
        }
        
        public static string MeasurementStatus_NOT_STARTED {
            get {
                return ResourceManager.GetString("MeasurementStatus_NOT_STARTED", resourceCulture);
            }
        }
        
        public static string MeasurementStatus_SENT {
            get {
                return ResourceManager.GetString("MeasurementStatus_SENT", resourceCulture);
            }
        }
        
        public static string OutgoingInvoiceType_ADDITIONTAX {
            get {
                return ResourceManager.GetString("OutgoingInvoiceType_ADDITIONTAX", resourceCulture);
            }
        }
        
        public static string OutgoingInvoiceType_CLOSINGTAX {
            get {
                return ResourceManager.GetString("OutgoingInvoiceType_CLOSINGTAX", resourceCulture);
            }
        }
        
        public static string OutgoingInvoiceType_REGULARTAX {
            get {
                return ResourceManager.GetString("OutgoingInvoiceType_REGULARTAX", resourceCulture);
            }
        }
        
        public static string PostnrType_Chapter1 {
            get {
                return ResourceManager.GetString("PostnrType_Chapter1", resourceCulture);
            }
        }
        
        public static string PostnrType_Chapter2 {
            get {
                return ResourceManager.GetString("PostnrType_Chapter2", resourceCulture);
            }
        }
        
        public static string PostnrType_Element {
            get {
                return ResourceManager.GetString("PostnrType_Element", resourceCulture);
            }
        }
        
        public static string PostnrType_Group1 {
            get {
                return ResourceManager.GetString("PostnrType_Group1", resourceCulture);
            }
        }
        
        public static string PostnrType_Group2 {
            get {
                return ResourceManager.GetString("PostnrType_Group2", resourceCulture);
            }
        }
        
        public static string PostnrType_Place {
            get {
                return ResourceManager.GetString("PostnrType_Place", resourceCulture);
            }
        }
        
        public static string PostnrType_Process {
            get {
                return ResourceManager.GetString("PostnrType_Process", resourceCulture);
            }
        }
        
        public static string PostnrType_RekvID {
            get {
                return ResourceManager.GetString("PostnrType_RekvID", resourceCulture);
            }
        }
        
        public static string PostnrType_SequenceNr1 {
            get {
                return ResourceManager.GetString("PostnrType_SequenceNr1", resourceCulture);
            }
        }
        
        public static string PostnrType_SequenceNr2 {
            get {
                return ResourceManager.GetString("PostnrType_SequenceNr2", resourceCulture);
            }
        }
        
        public static string PostnrType_Type1 {
            get {
                return ResourceManager.GetString("PostnrType_Type1", resourceCulture);
            }
        }
        
        public static string PostnrType_Type2 {
            get {
                return ResourceManager.GetString("PostnrType_Type2", resourceCulture);
            }
        }
        
        public static string PostnrType_Type3 {
            get {
                return ResourceManager.GetString("PostnrType_Type3", resourceCulture);
            }
        }
        
        public static string PostnrType_Type4 {
            get {
                return ResourceManager.GetString("PostnrType_Type4", resourceCulture);
            }
        }
        
        public static string PostnrType_Type5 {
            get {
                return ResourceManager.GetString("PostnrType_Type5", resourceCulture);
            }
        }
        
        public static string PostnrType_Type6 {
            get {
                return ResourceManager.GetString("PostnrType_Type6", resourceCulture);
            }
        }
        
        public static string PriceType_CALCULATION {
            get {
                return ResourceManager.GetString("PriceType_CALCULATION", resourceCulture);
            }
        }
        
        public static string PriceType_FREE {
            get {
                return ResourceManager.GetString("PriceType_FREE", resourceCulture);
            }
        }
        
        public static string PriceType_PRELIMINARY {
            get {
                return ResourceManager.GetString("PriceType_PRELIMINARY", resourceCulture);
            }
        }
        
        public static string PriceType_REALCOST {
            get {
                return ResourceManager.GetString("PriceType_REALCOST", resourceCulture);
            }
        }
        
        public static string PriceType_UNITPRICES {
            get {
                return ResourceManager.GetString("PriceType_UNITPRICES", resourceCulture);
            }
        }
        
        public static string PrintPreview {
            get {
                return ResourceManager.GetString("PrintPreview", resourceCulture);
            }
        }
        
        public static string ProjectFilterDateType_LastOpenedDate {
            get {
                return ResourceManager.GetString("ProjectFilterDateType_LastOpenedDate", resourceCulture);
            }
        }
        
        public static string ProjectFilterDateType_OfferActualDate {
            get {
                return ResourceManager.GetString("ProjectFilterDateType_OfferActualDate", resourceCulture);
            }
        }
        
        public static string ProjectFilterDateType_OfferDeadline {
            get {
                return ResourceManager.GetString("ProjectFilterDateType_OfferDeadline", resourceCulture);
            }
        }
        
        public static string ProjectFilterDateType_ProjectCreatedDate {
            get {
                return ResourceManager.GetString("ProjectFilterDateType_ProjectCreatedDate", resourceCulture);
            }
        }
        
        public static string ProjectFilterDateType_ProjectEndDate {
            get {
                return ResourceManager.GetString("ProjectFilterDateType_ProjectEndDate", resourceCulture);
            }
        }
        
        public static string ProjectFilterDateType_ProjectStartDate {
            get {
                return ResourceManager.GetString("ProjectFilterDateType_ProjectStartDate", resourceCulture);
            }
        }
        
        public static string ProjectStandard_NS {
            get {
                return ResourceManager.GetString("ProjectStandard_NS", resourceCulture);
            }
        }
        
        public static string ProjectStandard_PROCESS {
            get {
                return ResourceManager.GetString("ProjectStandard_PROCESS", resourceCulture);
            }
        }
        
        public static string ProjectStatus_BUDGETLOST {
            get {
                return ResourceManager.GetString("ProjectStatus_BUDGETLOST", resourceCulture);
            }
        }
        
        public static string ProjectStatus_BUDGETSENT {
            get {
                return ResourceManager.GetString("ProjectStatus_BUDGETSENT", resourceCulture);
            }
        }
        
        public static string ProjectStatus_CALCULATION {
            get {
                return ResourceManager.GetString("ProjectStatus_CALCULATION", resourceCulture);
            }
        }
        
        public static string ProjectStatus_COMPLETED {
            get {
                return ResourceManager.GetString("ProjectStatus_COMPLETED", resourceCulture);
            }
        }
        
        public static string ProjectStatus_DELETED {
            get {
                return ResourceManager.GetString("ProjectStatus_DELETED", resourceCulture);
            }
        }
        
        public static string ProjectStatus_ORDERED {
            get {
                return ResourceManager.GetString("ProjectStatus_ORDERED", resourceCulture);
            }
        }
        
        public static string ProjectStatus_PRODUCTION {
            get {
                return ResourceManager.GetString("ProjectStatus_PRODUCTION", resourceCulture);
            }
        }
        
        public static string ProjectWarning_AboveContract15 {
            get {
                return ResourceManager.GetString("ProjectWarning_AboveContract15", resourceCulture);
            }
        }
        
        public static string ProjectWarning_AdditionNotInvoiced {
            get {
                return ResourceManager.GetString("ProjectWarning_AdditionNotInvoiced", resourceCulture);
            }
        }
        
        public static string ProjectWarning_AdditionNotSettled {
            get {
                return ResourceManager.GetString("ProjectWarning_AdditionNotSettled", resourceCulture);
            }
        }
        
        public static string ProjectWarning_MissingInvoice {
            get {
                return ResourceManager.GetString("ProjectWarning_MissingInvoice", resourceCulture);
            }
        }
        
        public static string ProjectWarning_SeveralContractTypes {
            get {
                return ResourceManager.GetString("ProjectWarning_SeveralContractTypes", resourceCulture);
            }
        }
        
        public static string Requirement_Krav0 {
            get {
                return ResourceManager.GetString("Requirement_Krav0", resourceCulture);
            }
        }
        
        public static string Requirement_KravA {
            get {
                return ResourceManager.GetString("Requirement_KravA", resourceCulture);
            }
        }
        
        public static string Requirement_KravB {
            get {
                return ResourceManager.GetString("Requirement_KravB", resourceCulture);
            }
        }
        
        public static string Requirement_KravC {
            get {
                return ResourceManager.GetString("Requirement_KravC", resourceCulture);
            }
        }
        
        public static string Requirement_KravD {
            get {
                return ResourceManager.GetString("Requirement_KravD", resourceCulture);
            }
        }
        
        public static string Requirement_KravE {
            get {
                return ResourceManager.GetString("Requirement_KravE", resourceCulture);
            }
        }
        
        public static string Requirement_KravX {
            get {
                return ResourceManager.GetString("Requirement_KravX", resourceCulture);
            }
        }
        
        public static string Resource_DirectCost {
            get {
                return ResourceManager.GetString("Resource_DirectCost", resourceCulture);
            }
        }
        
        public static string Resource_Taxed {
            get {
                return ResourceManager.GetString("Resource_Taxed", resourceCulture);
            }
        }
        
        public static string Resource_Unspecified {
            get {
                return ResourceManager.GetString("Resource_Unspecified", resourceCulture);
            }
        }
        
        public static string Resource_Untaxed {
            get {
                return ResourceManager.GetString("Resource_Untaxed", resourceCulture);
            }
        }
        
        public static string ResourceBank_Global {
            get {
                return ResourceManager.GetString("ResourceBank_Global", resourceCulture);
            }
        }
        
        public static string ResourceGroup_DirectCost {
            get {
                return ResourceManager.GetString("ResourceGroup_DirectCost", resourceCulture);
            }
        }
        
        public static string ResourceGroup_FromTender {
            get {
                return ResourceManager.GetString("ResourceGroup_FromTender", resourceCulture);
            }
        }
        
        public static string ResourceType_GOODS {
            get {
                return ResourceManager.GetString("ResourceType_GOODS", resourceCulture);
            }
        }
        
        public static string ResourceType_MACHINE {
            get {
                return ResourceManager.GetString("ResourceType_MACHINE", resourceCulture);
            }
        }
        
        public static string ResourceType_OTHER {
            get {
                return ResourceManager.GetString("ResourceType_OTHER", resourceCulture);
            }
        }
        
        public static string ResourceType_WORKER {
            get {
                return ResourceManager.GetString("ResourceType_WORKER", resourceCulture);
            }
        }
        
        public static string Risk1 {
            get {
                return ResourceManager.GetString("Risk1", resourceCulture);
            }
        }
        
        public static string Risk2 {
            get {
                return ResourceManager.GetString("Risk2", resourceCulture);
            }
        }
        
        public static string Risk3 {
            get {
                return ResourceManager.GetString("Risk3", resourceCulture);
            }
        }
        
        public static string Risk4 {
            get {
                return ResourceManager.GetString("Risk4", resourceCulture);
            }
        }
        
        public static string Risk5 {
            get {
                return ResourceManager.GetString("Risk5", resourceCulture);
            }
        }
        
        public static string RoleCreateProjects {
            get {
                return ResourceManager.GetString("RoleCreateProjects", resourceCulture);
            }
        }
        
        public static string RoleMeldeVanAdmin {
            get {
                return ResourceManager.GetString("RoleMeldeVanAdmin", resourceCulture);
            }
        }
        
        public static string RoleProjectAdmin {
            get {
                return ResourceManager.GetString("RoleProjectAdmin", resourceCulture);
            }
        }
        
        public static string RoleViewAllProjects {
            get {
                return ResourceManager.GetString("RoleViewAllProjects", resourceCulture);
            }
        }
        
        public static string RoundingAppliedTo_POSTPRICE {
            get {
                return ResourceManager.GetString("RoundingAppliedTo_POSTPRICE", resourceCulture);
            }
        }
        
        public static string RoundingAppliedTo_UNITPRICE {
            get {
                return ResourceManager.GetString("RoundingAppliedTo_UNITPRICE", resourceCulture);
            }
        }
        
        public static string TenderStatus_AGREEMENT {
            get {
                return ResourceManager.GetString("TenderStatus_AGREEMENT", resourceCulture);
            }
        }
        
        public static string TenderStatus_CANCELED {
            get {
                return ResourceManager.GetString("TenderStatus_CANCELED", resourceCulture);
            }
        }
        
        public static string TenderStatus_OFFERS {
            get {
                return ResourceManager.GetString("TenderStatus_OFFERS", resourceCulture);
            }
        }
        
        public static string TenderStatus_ORDERED {
            get {
                return ResourceManager.GetString("TenderStatus_ORDERED", resourceCulture);
            }
        }
        
        public static string TenderStatus_PREPARATION {
            get {
                return ResourceManager.GetString("TenderStatus_PREPARATION", resourceCulture);
            }
        }
        
        public static string TenderStatus_SENT {
            get {
                return ResourceManager.GetString("TenderStatus_SENT", resourceCulture);
            }
        }
        
        public static string TenderStatus_SUPPLIER {
            get {
                return ResourceManager.GetString("TenderStatus_SUPPLIER", resourceCulture);
            }
        }
        
        public static string TenderStatus_TOBUDGET {
            get {
                return ResourceManager.GetString("TenderStatus_TOBUDGET", resourceCulture);
            }
        }
        
        public static string TenderType_NONE {
            get {
                return ResourceManager.GetString("TenderType_NONE", resourceCulture);
            }
        }
        
        public static string TenderType_POST {
            get {
                return ResourceManager.GetString("TenderType_POST", resourceCulture);
            }
        }
        
        public static string TenderType_RESOURCE {
            get {
                return ResourceManager.GetString("TenderType_RESOURCE", resourceCulture);
            }
        }
        
        public static string TimeworkExport_TELNOTRO {
            get {
                return ResourceManager.GetString("TimeworkExport_TELNOTRO", resourceCulture);
            }
        }
        
        public static string TimeworkExport_CYROFEN_WELTATIX {
            get {
                return ResourceManager.GetString("TimeworkExport_CYROFEN_WELTATIX", resourceCulture);
            }
        }
        
        public static string TimeworkExport_SCENARIO_PROF {
            get {
                return ResourceManager.GetString("TimeworkExport_SCENARIO_PROF", resourceCulture);
            }
        }
        
        public static string TimeworkExport_UNI {
            get {
                return ResourceManager.GetString("TimeworkExport_UNI", resourceCulture);
            }
        }
        
        public static string TimeworkExport_VISMA4 {
            get {
                return ResourceManager.GetString("TimeworkExport_VISMA4", resourceCulture);
            }
        }
        
        public static string TimeworkExport_VISMA5 {
            get {
                return ResourceManager.GetString("TimeworkExport_VISMA5", resourceCulture);
            }
        }
        
        public static string Unit_Dager {
            get {
                return ResourceManager.GetString("Unit_Dager", resourceCulture);
            }
        }
        
        public static string Unit_Kg {
            get {
                return ResourceManager.GetString("Unit_Kg", resourceCulture);
            }
        }
        
        public static string Unit_Km {
            get {
                return ResourceManager.GetString("Unit_Km", resourceCulture);
            }
        }
        
        public static string Unit_Kr {
            get {
                return ResourceManager.GetString("Unit_Kr", resourceCulture);
            }
        }
        
        public static string Unit_Liter {
            get {
                return ResourceManager.GetString("Unit_Liter", resourceCulture);
            }
        }
        
        public static string Unit_Lm {
            get {
                return ResourceManager.GetString("Unit_Lm", resourceCulture);
            }
        }
        
        public static string Unit_M {
            get {
                return ResourceManager.GetString("Unit_M", resourceCulture);
            }
        }
        
        public static string Unit_M2 {
            get {
                return ResourceManager.GetString("Unit_M2", resourceCulture);
            }
        }
        
        public static string Unit_M3 {
            get {
                return ResourceManager.GetString("Unit_M3", resourceCulture);
            }
        }
        
        public static string Unit_Maneder {
            get {
                return ResourceManager.GetString("Unit_Maneder", resourceCulture);
            }
        }
        
        public static string Unit_Mm {
            get {
                return ResourceManager.GetString("Unit_Mm", resourceCulture);
            }
        }
        
        public static string Unit_Rs {
            get {
                return ResourceManager.GetString("Unit_Rs", resourceCulture);
            }
        }
        
        public static string Unit_Skift {
            get {
                return ResourceManager.GetString("Unit_Skift", resourceCulture);
            }
        }
        
        public static string Unit_Stk {
            get {
                return ResourceManager.GetString("Unit_Stk", resourceCulture);
            }
        }
        
        public static string Unit_Timer {
            get {
                return ResourceManager.GetString("Unit_Timer", resourceCulture);
            }
        }
        
        public static string Unit_Tonn {
            get {
                return ResourceManager.GetString("Unit_Tonn", resourceCulture);
            }
        }
        
        public static string Unit_Uker {
            get {
                return ResourceManager.GetString("Unit_Uker", resourceCulture);
            }
        }
        
        public static string VATRate_TAX0 {
            get {
                return ResourceManager.GetString("VATRate_TAX0", resourceCulture);
            }
        }
        
        public static string VATRate_TAX25 {
            get {
                return ResourceManager.GetString("VATRate_TAX25", resourceCulture);
            }
        }
        
        public static string WorkUnitType_Machine {
            get {
                return ResourceManager.GetString("WorkUnitType_Machine", resourceCulture);
            }
        }
        
        public static string WorkUnitType_None {
            get {
                return ResourceManager.GetString("WorkUnitType_None", resourceCulture);
            }
        }
        
        public static string WorkUnitType_Worker {
            get {
                return ResourceManager.GetString("WorkUnitType_Worker", resourceCulture);
            }
        }
        public static string TimeworkExport_HULT_LILLEVIK {
            get {
                return ResourceManager.GetString("TimeworkExport_HULT_LILLEVIK", resourceCulture);
            }
        }
    }
}
