namespace Misazo.MeldeVan.Invoicing.Properties {
    using System.Diagnostics;
    using System.Reflection;
    using Misazo.MeldeVan.Localization;

    [Misazo.MeldeVan.Localization.LocalizationAttribute("019aa079-d9e7-74fa-a4eb-6766a53c2d36")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    LocalizedResourceManager temp = new LocalizedResourceManager("Misazo.MeldeVan.Invoicing.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AcceptChanges {
            get {
                return ResourceManager.GetString("AcceptChanges", resourceCulture);
            }
        }

        internal static string AddAdditionGroup {
            get {
                return ResourceManager.GetString("AddAdditionGroup", resourceCulture);
            }
        }
        
        internal static string AddAdditionInvoice {
            get {
                return ResourceManager.GetString("AddAdditionInvoice", resourceCulture);
            }
        }
        
        internal static string Addition {
            get {
                return ResourceManager.GetString("Addition", resourceCulture);
            }
        }
        
        internal static string AdditionCannotBeDeleted {
            get {
                return ResourceManager.GetString("AdditionCannotBeDeleted", resourceCulture);
            }
        }

        internal static string AdditionGroup {
            get {
                return ResourceManager.GetString("AdditionGroup", resourceCulture);
            }
        }

        internal static string AdditionGroupNameInUse {
            get {
                return ResourceManager.GetString("AdditionGroupNameInUse", resourceCulture);
            }
        }
        
        internal static string AdditionNumber {
            get {
                return ResourceManager.GetString("AdditionNumber", resourceCulture);
            }
        }
        
        internal static string AdditionNumberChange {
            get {
                return ResourceManager.GetString("AdditionNumberChange", resourceCulture);
            }
        }
        
        internal static string Additions {
            get {
                return ResourceManager.GetString("Additions", resourceCulture);
            }
        }
        
        internal static string AdditionSmartDokCannotDelete {
            get {
                return ResourceManager.GetString("AdditionSmartDokCannotDelete", resourceCulture);
            }
        }
        
        internal static string AdditionTypeNumberUnique {
            get {
                return ResourceManager.GetString("AdditionTypeNumberUnique", resourceCulture);
            }
        }
        
        internal static string AddNewTemplate {
            get {
                return ResourceManager.GetString("AddNewTemplate", resourceCulture);
            }
        }

        internal static string AddSmartDokNumber {
            get {
                return ResourceManager.GetString("AddSmartDokNumber", resourceCulture);
            }
        }
        
        internal static string AllAdditions {
            get {
                return ResourceManager.GetString("AllAdditions", resourceCulture);
            }
        }
        
        internal static string AlreadyImportedRow {
            get {
                return ResourceManager.GetString("AlreadyImportedRow", resourceCulture);
            }
        }
        
        internal static string Amount {
            get {
                return ResourceManager.GetString("Amount", resourceCulture);
            }
        }
        
        internal static string BrowseExcelFile {
            get {
                return ResourceManager.GetString("BrowseExcelFile", resourceCulture);
            }
        }
        
        internal static string BudgetPostPriceChanged {
            get {
                return ResourceManager.GetString("BudgetPostPriceChanged", resourceCulture);
            }
        }
        
        internal static string CheckPreviousInvoice {
            get {
                return ResourceManager.GetString("CheckPreviousInvoice", resourceCulture);
            }
        }
        
        internal static string Code {
            get {
                return ResourceManager.GetString("Code", resourceCulture);
            }
        }
        
        internal static string Comments {
            get {
                return ResourceManager.GetString("Comments", resourceCulture);
            }
        }

        internal static string ConnectWithSmartDok {
            get {
                return ResourceManager.GetString("ConnectWithSmartDok", resourceCulture);
            }
        }
        
        internal static string Consequence {
            get {
                return ResourceManager.GetString("Consequence", resourceCulture);
            }
        }

        internal static string Contract {
            get {
                return ResourceManager.GetString("Contract", resourceCulture);
            }
        }
        
        internal static string ContractDeviationNotice {
            get {
                return ResourceManager.GetString("ContractDeviationNotice", resourceCulture);
            }
        }
        
        internal static string ContractStandard {
            get {
                return ResourceManager.GetString("ContractStandard", resourceCulture);
            }
        }
        
        internal static string ContractStandardInUse {
            get {
                return ResourceManager.GetString("ContractStandardInUse", resourceCulture);
            }
        }
        
        internal static string CopyAddition {
            get {
                return ResourceManager.GetString("CopyAddition", resourceCulture);
            }
        }
        
        internal static string CostGroupCode {
            get {
                return ResourceManager.GetString("CostGroupCode", resourceCulture);
            }
        }
        
        internal static string CreateAdditionVersionWarning {
            get {
                return ResourceManager.GetString("CreateAdditionVersionWarning", resourceCulture);
            }
        }
        
        internal static string CreatedDate {
            get {
                return ResourceManager.GetString("CreatedDate", resourceCulture);
            }
        }
        
        internal static string CreateNewVersion {
            get {
                return ResourceManager.GetString("CreateNewVersion", resourceCulture);
            }
        }
        
        internal static string CustomerNeedOrgNumber {
            get {
                return ResourceManager.GetString("CustomerNeedOrgNumber", resourceCulture);
            }
        }
        
        internal static string DeadlineDate {
            get {
                return ResourceManager.GetString("DeadlineDate", resourceCulture);
            }
        }
        
        internal static string DeletContractStandard {
            get {
                return ResourceManager.GetString("DeletContractStandard", resourceCulture);
            }
        }
        
        internal static string DeleteInvoiceClaim {
            get {
                return ResourceManager.GetString("DeleteInvoiceClaim", resourceCulture);
            }
        }
        
        internal static string DeleteSelectedAdditions {
            get {
                return ResourceManager.GetString("DeleteSelectedAdditions", resourceCulture);
            }
        }
        
        internal static string DeleteSelectedIncomingInvoiceRows {
            get {
                return ResourceManager.GetString("DeleteSelectedIncomingInvoiceRows", resourceCulture);
            }
        }
        
        internal static string DeleteSelectedIncomingInvoices {
            get {
                return ResourceManager.GetString("DeleteSelectedIncomingInvoices", resourceCulture);
            }
        }
        
        internal static string DeleteTimework {
            get {
                return ResourceManager.GetString("DeleteTimework", resourceCulture);
            }
        }
        
        internal static string DeliveryTerms {
            get {
                return ResourceManager.GetString("DeliveryTerms", resourceCulture);
            }
        }
        
        internal static string Deposit {
            get {
                return ResourceManager.GetString("Deposit", resourceCulture);
            }
        }
        
        internal static string DepositedOf {
            get {
                return ResourceManager.GetString("DepositedOf", resourceCulture);
            }
        }
        
        internal static string DepositPercent {
            get {
                return ResourceManager.GetString("DepositPercent", resourceCulture);
            }
        }
        
        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }

        internal static string DitioSyncProgress {
            get {
                return ResourceManager.GetString("DitioSyncProgress", resourceCulture);
            }
        }
        
        internal static string DueDate {
            get {
                return ResourceManager.GetString("DueDate", resourceCulture);
            }
        }
        
        internal static string Empty {
            get {
                return ResourceManager.GetString("Empty", resourceCulture);
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        internal static string Export {
            get {
                return ResourceManager.GetString("Export", resourceCulture);
            }
        }
        
        internal static string ExportToXlsx {
            get {
                return ResourceManager.GetString("ExportToXlsx", resourceCulture);
            }
        }
        
        internal static string Fill {
            get {
                return ResourceManager.GetString("Fill", resourceCulture);
            }
        }
        
        internal static string GeminiConnectedAdditionCannotBeDeleted {
            get {
                return ResourceManager.GetString("GeminiConnectedAdditionCannotBeDeleted", resourceCulture);
            }
        }
        
        internal static string Help {
            get {
                return ResourceManager.GetString("Help", resourceCulture);
            }
        }
        
        internal static string HoursRegister {
            get {
                return ResourceManager.GetString("HoursRegister", resourceCulture);
            }
        }
        
        internal static string Import {
            get {
                return ResourceManager.GetString("Import", resourceCulture);
            }
        }

        internal static string ImportId {
            get {
                return ResourceManager.GetString("ImportId", resourceCulture);
            }
        }
        
        internal static string InvoiceAddressesMustEq {
            get {
                return ResourceManager.GetString("InvoiceAddressesMustEq", resourceCulture);
            }
        }
        
        internal static string InvoiceArrived {
            get {
                return ResourceManager.GetString("InvoiceArrived", resourceCulture);
            }
        }
        
        internal static string InvoiceCustomerEmpty {
            get {
                return ResourceManager.GetString("InvoiceCustomerEmpty", resourceCulture);
            }
        }
        
        internal static string InvoiceDate {
            get {
                return ResourceManager.GetString("InvoiceDate", resourceCulture);
            }
        }
        
        internal static string InvoiceDateEmpty {
            get {
                return ResourceManager.GetString("InvoiceDateEmpty", resourceCulture);
            }
        }
        
        internal static string InvoiceDeadline {
            get {
                return ResourceManager.GetString("InvoiceDeadline", resourceCulture);
            }
        }
        
        internal static string InvoiceMissingCustomer {
            get {
                return ResourceManager.GetString("InvoiceMissingCustomer", resourceCulture);
            }
        }
        
        internal static string InvoiceNr {
            get {
                return ResourceManager.GetString("InvoiceNr", resourceCulture);
            }
        }
        
        internal static string InvoiceRegisteredVisma {
            get {
                return ResourceManager.GetString("InvoiceRegisteredVisma", resourceCulture);
            }
        }
        
        internal static string InvoiceSentVisma {
            get {
                return ResourceManager.GetString("InvoiceSentVisma", resourceCulture);
            }
        }
        
        internal static string InvoicesInFile {
            get {
                return ResourceManager.GetString("InvoicesInFile", resourceCulture);
            }
        }
        
        internal static string InvoicingPlanClosing {
            get {
                return ResourceManager.GetString("InvoicingPlanClosing", resourceCulture);
            }
        }
        
        internal static string InvoicingPlanRegular {
            get {
                return ResourceManager.GetString("InvoicingPlanRegular", resourceCulture);
            }
        }

        internal static string Letter1 {
            get {
                return ResourceManager.GetString("Letter1", resourceCulture);
            }
        }

        internal static string Letter2 {
            get {
                return ResourceManager.GetString("Letter2", resourceCulture);
            }
        }

        internal static string MakeAdditionCopy {
            get {
                return ResourceManager.GetString("MakeAdditionCopy", resourceCulture);
            }
        }

        internal static string MakeAdditionVersion {
            get {
                return ResourceManager.GetString("MakeAdditionVersion", resourceCulture);
            }
        }
        
        internal static string ManageTerms {
            get {
                return ResourceManager.GetString("ManageTerms", resourceCulture);
            }
        }
        
        internal static string Mandatory {
            get {
                return ResourceManager.GetString("Mandatory", resourceCulture);
            }
        }
        
        internal static string MaxDepositPercent {
            get {
                return ResourceManager.GetString("MaxDepositPercent", resourceCulture);
            }
        }
        
        internal static string Measurements {
            get {
                return ResourceManager.GetString("Measurements", resourceCulture);
            }
        }
        
        internal static string MenuItemIncomingInvoices {
            get {
                return ResourceManager.GetString("MenuItemIncomingInvoices", resourceCulture);
            }
        }
        
        internal static string Mode {
            get {
                return ResourceManager.GetString("Mode", resourceCulture);
            }
        }

        internal static string Months {
            get {
                return ResourceManager.GetString("Months", resourceCulture);
            }
        }
        
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        internal static string NewAddition {
            get {
                return ResourceManager.GetString("NewAddition", resourceCulture);
            }
        }
        
        internal static string NewVersionCouldNotBeAdded {
            get {
                return ResourceManager.GetString("NewVersionCouldNotBeAdded", resourceCulture);
            }
        }
        
        internal static string NoNewVersionAdditionInvoiced {
            get {
                return ResourceManager.GetString("NoNewVersionAdditionInvoiced", resourceCulture);
            }
        }
        
        internal static string Notes {
            get {
                return ResourceManager.GetString("Notes", resourceCulture);
            }
        }

        internal static string NS8405Notification {
            get {
                return ResourceManager.GetString("NS8405Notification", resourceCulture);
            }
        }
        
        internal static string NS8406Notification {
            get {
                return ResourceManager.GetString("NS8406Notification", resourceCulture);
            }
        }
        
        internal static string NS8407Notification {
            get {
                return ResourceManager.GetString("NS8407Notification", resourceCulture);
            }
        }
        
        internal static string NS8417Notification {
            get {
                return ResourceManager.GetString("NS8417Notification", resourceCulture);
            }
        }
        
        internal static string NS8415Notification {
            get {
                return ResourceManager.GetString("NS8415Notification", resourceCulture);
            }
        }
        
        internal static string NS8416Notification {
            get {
                return ResourceManager.GetString("NS8416Notification", resourceCulture);
            }
        }
        
        internal static string OnDeleteAdditionGroupInUse {
            get {
                return ResourceManager.GetString("OnDeleteAdditionGroupInUse", resourceCulture);
            }
        }
        
        internal static string OpenInConnected {
            get {
                return ResourceManager.GetString("OpenInConnected", resourceCulture);
            }
        }
        
        internal static string OperationTimeoutSyncContinuing {
            get {
                return ResourceManager.GetString("OperationTimeoutSyncContinuing", resourceCulture);
            }
        }
        
        internal static string Optional {
            get {
                return ResourceManager.GetString("Optional", resourceCulture);
            }
        }
        
        internal static string OrderNr {
            get {
                return ResourceManager.GetString("OrderNr", resourceCulture);
            }
        }
        
        internal static string OutgoingInvoices {
            get {
                return ResourceManager.GetString("OutgoingInvoices", resourceCulture);
            }
        }
        
        internal static string PercentApplyToAllPosts {
            get {
                return ResourceManager.GetString("PercentApplyToAllPosts", resourceCulture);
            }
        }
        
        internal static string PlanApplyToPosts {
            get {
                return ResourceManager.GetString("PlanApplyToPosts", resourceCulture);
            }
        }
        
        internal static string PleaseSelectFile {
            get {
                return ResourceManager.GetString("PleaseSelectFile", resourceCulture);
            }
        }
        
        internal static string PleaseSelectTemplate {
            get {
                return ResourceManager.GetString("PleaseSelectTemplate", resourceCulture);
            }
        }
        
        internal static string PostHasDisputedMeasurements {
            get {
                return ResourceManager.GetString("PostHasDisputedMeasurements", resourceCulture);
            }
        }
        
        internal static string PriceType {
            get {
                return ResourceManager.GetString("PriceType", resourceCulture);
            }
        }

        internal static string Print {
            get {
                return ResourceManager.GetString("Print", resourceCulture);
            }
        }
        
        internal static string PrintWrongAdditions {
            get {
                return ResourceManager.GetString("PrintWrongAdditions", resourceCulture);
            }
        }
        
        internal static string ProductionPlan {
            get {
                return ResourceManager.GetString("ProductionPlan", resourceCulture);
            }
        }
        
        internal static string ProjectCantBeEmpty {
            get {
                return ResourceManager.GetString("ProjectCantBeEmpty", resourceCulture);
            }
        }
        
        internal static string ProjectNumber {
            get {
                return ResourceManager.GetString("ProjectNumber", resourceCulture);
            }
        }
        
        internal static string QuantityApplyToAllPosts {
            get {
                return ResourceManager.GetString("QuantityApplyToAllPosts", resourceCulture);
            }
        }
        
        internal static string Reason {
            get {
                return ResourceManager.GetString("Reason", resourceCulture);
            }
        }

        internal static string ReceivedDate {
            get {
                return ResourceManager.GetString("ReceivedDate", resourceCulture);
            }
        }
        
        internal static string Responsible {
            get {
                return ResourceManager.GetString("Responsible", resourceCulture);
            }
        }

        internal static string RowsToImportWithTemplate {
            get {
                return ResourceManager.GetString("RowsToImportWithTemplate", resourceCulture);
            }
        }
        
        internal static string RowWithInvalidValues {
            get {
                return ResourceManager.GetString("RowWithInvalidValues", resourceCulture);
            }
        }
        
        internal static string SaveAs {
            get {
                return ResourceManager.GetString("SaveAs", resourceCulture);
            }
        }
        
        internal static string SaveFileSystemError {
            get {
                return ResourceManager.GetString("SaveFileSystemError", resourceCulture);
            }
        }
        
        internal static string SelectTimeRegExportFile {
            get {
                return ResourceManager.GetString("SelectTimeRegExportFile", resourceCulture);
            }
        }
        
        internal static string ServiceTemporarilyUnavailable {
            get {
                return ResourceManager.GetString("ServiceTemporarilyUnavailable", resourceCulture);
            }
        }
        
        internal static string ShowAll {
            get {
                return ResourceManager.GetString("ShowAll", resourceCulture);
            }
        }
        
        internal static string SmartDok {
            get {
                return ResourceManager.GetString("SmartDok", resourceCulture);
            }
        }
        
        internal static string SmartDokSyncProgress {
            get {
                return ResourceManager.GetString("SmartDokSyncProgress", resourceCulture);
            }
        }
        
        internal static string SupplierCode {
            get {
                return ResourceManager.GetString("SupplierCode", resourceCulture);
            }
        }
        
        internal static string SupplierName {
            get {
                return ResourceManager.GetString("SupplierName", resourceCulture);
            }
        }
        
        internal static string SynchronizationCompletedSuccessfully {
            get {
                return ResourceManager.GetString("SynchronizationCompletedSuccessfully", resourceCulture);
            }
        }
        
        internal static string SynchronizationIsInProgress {
            get {
                return ResourceManager.GetString("SynchronizationIsInProgress", resourceCulture);
            }
        }
        
        internal static string SyncInProgressWarning {
            get {
                return ResourceManager.GetString("SyncInProgressWarning", resourceCulture);
            }
        }
        
        internal static string SyncRequestSent {
            get {
                return ResourceManager.GetString("SyncRequestSent", resourceCulture);
            }
        }
        
        internal static string TabBudgetText {
            get {
                return ResourceManager.GetString("TabBudgetText", resourceCulture);
            }
        }
        
        internal static string TabContacts {
            get {
                return ResourceManager.GetString("TabContacts", resourceCulture);
            }
        }
        
        internal static string TabCorrectionsText {
            get {
                return ResourceManager.GetString("TabCorrectionsText", resourceCulture);
            }
        }
        
        internal static string TabDetailsText {
            get {
                return ResourceManager.GetString("TabDetailsText", resourceCulture);
            }
        }
        
        internal static string TabDocumentsText {
            get {
                return ResourceManager.GetString("TabDocumentsText", resourceCulture);
            }
        }
        
        internal static string TabNS8405CostSpec {
            get {
                return ResourceManager.GetString("TabNS8405CostSpec", resourceCulture);
            }
        }
        
        internal static string TabNS8405General {
            get {
                return ResourceManager.GetString("TabNS8405General", resourceCulture);
            }
        }
        
        internal static string TabNS8405Notification {
            get {
                return ResourceManager.GetString("TabNS8405Notification", resourceCulture);
            }
        }
        
        internal static string TabNS8406CostSpec {
            get {
                return ResourceManager.GetString("TabNS8406CostSpec", resourceCulture);
            }
        }
        
        internal static string TabNS8406General {
            get {
                return ResourceManager.GetString("TabNS8406General", resourceCulture);
            }
        }
        
        internal static string TabNS8406Notification {
            get {
                return ResourceManager.GetString("TabNS8406Notification", resourceCulture);
            }
        }
        
        internal static string TabNS8407CostSpec {
            get {
                return ResourceManager.GetString("TabNS8407CostSpec", resourceCulture);
            }
        }
        
        internal static string TabNS8407General {
            get {
                return ResourceManager.GetString("TabNS8407General", resourceCulture);
            }
        }
        
        internal static string TabNS8407Notification {
            get {
                return ResourceManager.GetString("TabNS8407Notification", resourceCulture);
            }
        }
        
        internal static string TabNS8415CostSpec {
            get {
                return ResourceManager.GetString("TabNS8415CostSpec", resourceCulture);
            }
        }
        
        internal static string TabNS8415General {
            get {
                return ResourceManager.GetString("TabNS8415General", resourceCulture);
            }
        }
        
        internal static string TabNS8415Notification {
            get {
                return ResourceManager.GetString("TabNS8415Notification", resourceCulture);
            }
        }
        
        internal static string TabNS8416CostSpec {
            get {
                return ResourceManager.GetString("TabNS8416CostSpec", resourceCulture);
            }
        }
        
        internal static string TabNS8417CostSpec {
            get {
                return ResourceManager.GetString("TabNS8417CostSpec", resourceCulture);
            }
        }
        
        internal static string TabNS8416General {
            get {
                return ResourceManager.GetString("TabNS8416General", resourceCulture);
            }
        }
        
        internal static string TabNS8417General {
            get {
                return ResourceManager.GetString("TabNS8417General", resourceCulture);
            }
        }
        
        internal static string TabNS8416Notification {
            get {
                return ResourceManager.GetString("TabNS8416Notification", resourceCulture);
            }
        }
        
        internal static string TabNS8417Notification {
            get {
                return ResourceManager.GetString("TabNS8417Notification", resourceCulture);
            }
        }
        
        internal static string TabTimerText {
            get {
                return ResourceManager.GetString("TabTimerText", resourceCulture);
            }
        }
        
        internal static string Tools {
            get {
                return ResourceManager.GetString("Tools", resourceCulture);
            }
        }
        
        internal static string TxtFiles {
            get {
                return ResourceManager.GetString("TxtFiles", resourceCulture);
            }
        }
        
        internal static string TypeCantBeEmpty {
            get {
                return ResourceManager.GetString("TypeCantBeEmpty", resourceCulture);
            }
        }
        
        internal static string ValidRowReadyForImport {
            get {
                return ResourceManager.GetString("ValidRowReadyForImport", resourceCulture);
            }
        }
        
        internal static string ViewInvoicedPercent {
            get {
                return ResourceManager.GetString("ViewInvoicedPercent", resourceCulture);
            }
        }
        
        internal static string ViewInvoices {
            get {
                return ResourceManager.GetString("ViewInvoices", resourceCulture);
            }
        }
        
        internal static string VismaSyncProgress {
            get {
                return ResourceManager.GetString("VismaSyncProgress", resourceCulture);
            }
        }
        
        internal static string VoucherNr {
            get {
                return ResourceManager.GetString("VoucherNr", resourceCulture);
            }
        }
        
        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        internal static string WarningDate {
            get {
                return ResourceManager.GetString("WarningDate", resourceCulture);
            }
        }
    }
}
