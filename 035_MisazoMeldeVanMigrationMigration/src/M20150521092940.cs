/*
 * Redefines the type and nullability of string columns across many tables of an existing schema.
 * Each column gets an explicit length of 100 characters, 1000 characters, or the largest size the
 * database offers. FluentMigrator finds the class through its Migration attribute, orders it among
 * the other migrations by that version number, and calls Up when migrating forward. Each call
 * restates the whole column definition, so the nullability written here replaces whatever the
 * column had before.
 */
using System;
using FluentMigrator;


namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// The number is the version the runner records once Up has run. It must stay unique among
    /// migrations. Changing it after deployment makes the runner treat this class as a new,
    /// unapplied migration.
    /// </summary>
    [Migration(20150521092940)]
    public class M20150521092940 : FluentMigrator.Migration
    {
        /// <summary>
        /// Every statement follows one pattern: pick a table, name a column, give its type with
        /// AsString(length), and end with Nullable or NotNullable. AlterColumn does not read the
        /// existing definition, so anything left unstated is not carried over. The calls only queue
        /// expressions. FluentMigrator runs them in this order after Up returns, by default inside
        /// a transaction when the processor supports one.
        /// </summary>
        public override void Up()
        {
            // Most lengths fall into two sizes: 100 for short codes, numbers and identifiers, and
            // 1000 for names and free text. Narrowing a column is checked against stored rows. For
            // example, a 1200-character Name here cannot stay as it is in a 1000-character column,
            // so existing data must fit before the migration runs.
            Alter.Table("Addition").AlterColumn("Name").AsString(1000).Nullable();
            Alter.Table("Addition").AlterColumn("Number").AsString(100).Nullable();
            Alter.Table("Addition").AlterColumn("OfferActualPeriod").AsString(1000).Nullable();
            Alter.Table("Addition").AlterColumn("Reference").AsString(1000).Nullable();
            // NotNullable makes the column required. If any AdditionGroup row holds NULL in Name,
            // the database rejects this alter, so such rows must be filled first. The same holds
            // for every NotNullable line below.
            Alter.Table("AdditionGroup").AlterColumn("Name").AsString(1000).NotNullable();
            Alter.Table("AdditionNS8405").AlterColumn("AdditionalOrderNr").AsString(100).Nullable();
            Alter.Table("AdditionNS8407").AlterColumn("AdditionalOrderNr").AsString(100).Nullable();
            Alter.Table("AdditionNS8415").AlterColumn("AdditionalOrderNr").AsString(100).Nullable();
            // Budget's path, sequence, unit and project ID columns are narrowed to 100 characters,
            // while PostID, PostNr and the program name and version keep 1000.
            Alter.Table("Budget").AlterColumn("AlternativeID").AsString(100).Nullable();
            Alter.Table("Budget").AlterColumn("ChapterPath").AsString(100).Nullable();
            Alter.Table("Budget").AlterColumn("PostID").AsString(1000).Nullable();
            // PostNr is required in Budget but optional in TenderBudget, OutgoingInvoiceItem and
            // Risk further down. Each call sets only its own table's column, so matching names
            // share no rule.
            Alter.Table("Budget").AlterColumn("PostNr").AsString(1000).NotNullable();
            Alter.Table("Budget").AlterColumn("SequenceNr3").AsString(100).Nullable();
            Alter.Table("Budget").AlterColumn("UnitName").AsString(100).Nullable();
            Alter.Table("Budget").AlterColumn("WorkCodeUnitName").AsString(100).Nullable();
            Alter.Table("Budget").AlterColumn("XMLProgramName").AsString(1000).Nullable();
            Alter.Table("Budget").AlterColumn("XMLProgramVersion").AsString(1000).Nullable();
            Alter.Table("Budget").AlterColumn("XMLProjectID").AsString(100).Nullable();
            Alter.Table("BudgetCorrection").AlterColumn("Formula").AsString(1000).Nullable();
            Alter.Table("BudgetDescription").AlterColumn("QuantityRule").AsString(1000).Nullable();
            Alter.Table("BudgetItem").AlterColumn("SubsetID").AsString(100).Nullable();
            // Formula and Formula2 get 1000 characters, so any stored expression longer than that
            // will not fit and must be shortened beforehand.
            Alter.Table("Calculation").AlterColumn("Formula").AsString(1000).Nullable();
            Alter.Table("Calculation").AlterColumn("Formula2").AsString(1000).Nullable();
            Alter.Table("Calculation").AlterColumn("Frequency").AsString(1000).Nullable();
            Alter.Table("Calculation").AlterColumn("ResourceName").AsString(1000).Nullable();
            Alter.Table("Calculation").AlterColumn("ResourceShortname").AsString(1000).Nullable();
            Alter.Table("CalculationGroup").AlterColumn("Name").AsString(1000).NotNullable();
            Alter.Table("Company").AlterColumn("Address").AsString(1000).Nullable();
            Alter.Table("Company").AlterColumn("Area").AsString(1000).Nullable();
            Alter.Table("Company").AlterColumn("Email").AsString(1000).Nullable();
            Alter.Table("Company").AlterColumn("Fax").AsString(1000).Nullable();
            Alter.Table("Company").AlterColumn("Name").AsString(1000).Nullable();
            Alter.Table("Company").AlterColumn("Phone").AsString(1000).Nullable();
            Alter.Table("Company").AlterColumn("Place").AsString(1000).Nullable();
            Alter.Table("Company").AlterColumn("RegistryNumber").AsString(100).Nullable();
            // int.MaxValue asks for an unbounded string. FluentMigrator's generators map it to the
            // largest string type of the database, such as NVARCHAR(MAX) on SQL Server, so Url has
            // no fixed cap, unlike the other Company columns.
            Alter.Table("Company").AlterColumn("Url").AsString(int.MaxValue).Nullable();
            Alter.Table("ContractStandard").AlterColumn("Name").AsString(1000).NotNullable();
            Alter.Table("CostGroup").AlterColumn("Code").AsString(100).NotNullable();
            Alter.Table("CustomColumnName").AlterColumn("CustomName").AsString(1000).Nullable();
            Alter.Table("CustomColumnName").AlterColumn("Name").AsString(1000).NotNullable();
            Alter.Table("CustomColumnName").AlterColumn("Property").AsString(1000).NotNullable();
            Alter.Table("CustomColumnName").AlterColumn("Type").AsString(1000).NotNullable();
            Alter.Table("Customer").AlterColumn("Address").AsString(1000).Nullable();
            Alter.Table("Customer").AlterColumn("Address2").AsString(1000).Nullable();
            Alter.Table("Customer").AlterColumn("Address3").AsString(1000).Nullable();
            Alter.Table("Customer").AlterColumn("Area").AsString(1000).Nullable();
            Alter.Table("Customer").AlterColumn("Code").AsString(1000).Nullable();
            Alter.Table("Customer").AlterColumn("Email").AsString(1000).Nullable();
            Alter.Table("Customer").AlterColumn("Fax").AsString(1000).Nullable();
            // Customer.Name is required, while Company.Name above stays optional. Customer rows
            // with a NULL Name block this step.
            Alter.Table("Customer").AlterColumn("Name").AsString(1000).NotNullable();
            Alter.Table("Customer").AlterColumn("Phone").AsString(1000).Nullable();
            Alter.Table("Customer").AlterColumn("Place").AsString(1000).Nullable();
            Alter.Table("Customer").AlterColumn("RegistryNumber").AsString(100).Nullable();
            Alter.Table("Customer").AlterColumn("Url").AsString(int.MaxValue).Nullable();
            Alter.Table("Customer").AlterColumn("VisitAddress").AsString(1000).Nullable();
            Alter.Table("Customer").AlterColumn("VisitAddress2").AsString(1000).Nullable();
            Alter.Table("Customer").AlterColumn("VisitAddress3").AsString(1000).Nullable();
            Alter.Table("Customer").AlterColumn("VisitArea").AsString(1000).Nullable();
            Alter.Table("Customer").AlterColumn("VisitPlace").AsString(1000).Nullable();
            Alter.Table("CustomerCategory").AlterColumn("Name").AsString(1000).NotNullable();
            Alter.Table("CustomerContactPerson").AlterColumn("Address").AsString(1000).Nullable();
            Alter.Table("CustomerContactPerson").AlterColumn("Email").AsString(1000).Nullable();
            Alter.Table("CustomerContactPerson").AlterColumn("Firstname").AsString(1000).Nullable();
            Alter.Table("CustomerContactPerson").AlterColumn("Lastname").AsString(1000).Nullable();
            Alter.Table("CustomerContactPerson").AlterColumn("Middlename").AsString(1000).Nullable();
            Alter.Table("CustomerContactPerson").AlterColumn("Mobile").AsString(1000).Nullable();
            Alter.Table("CustomerContactPerson").AlterColumn("Phone").AsString(1000).Nullable();
            Alter.Table("CustomerContactPerson").AlterColumn("Position").AsString(1000).Nullable();
            Alter.Table("CustomerContactsBySpeciality").AlterColumn("AddressData").AsString(1000).Nullable();
            Alter.Table("CustomerContactsBySpeciality").AlterColumn("AddressSpecifier").AsString(1000).Nullable();
            Alter.Table("CustomerSpeciality").AlterColumn("Name").AsString(1000).NotNullable();
            Alter.Table("Department").AlterColumn("Name").AsString(1000).NotNullable();
            // All three Document columns become required, and FileType is narrowed to 100
            // characters. A NULL or overlong value in any of them stops the alter for that column.
            Alter.Table("Document").AlterColumn("FileName").AsString(1000).NotNullable();
            Alter.Table("Document").AlterColumn("FileType").AsString(100).NotNullable();
            Alter.Table("Document").AlterColumn("Name").AsString(1000).NotNullable();
            Alter.Table("ExperienceBank").AlterColumn("Name").AsString(1000).NotNullable();
            Alter.Table("ExperienceBank").AlterColumn("Notes").AsString(1000).Nullable();
            Alter.Table("ExperienceBank").AlterColumn("ProjectName").AsString(1000).Nullable();
            Alter.Table("ExperienceBankCalculation").AlterColumn("Formula").AsString(1000).Nullable();
            Alter.Table("ExperienceBankCalculation").AlterColumn("Notes").AsString(1000).Nullable();
            Alter.Table("ExperienceBankGroup").AlterColumn("Name").AsString(1000).NotNullable();
            Alter.Table("FeeCode").AlterColumn("Code").AsString(100).Nullable();
            Alter.Table("FeeCode").AlterColumn("Unit").AsString(100).Nullable();
            Alter.Table("IncomingInvoice").AlterColumn("CustomerName").AsString(1000).Nullable();
            Alter.Table("IncomingInvoice").AlterColumn("ImportedCustomerNr").AsString(100).Nullable();
            Alter.Table("IncomingInvoice").AlterColumn("ImportID").AsString(100).Nullable();
            Alter.Table("IncomingInvoice").AlterColumn("InvoiceNr").AsString(100).Nullable();
            Alter.Table("IncomingInvoice").AlterColumn("OrderNr").AsString(100).Nullable();
            Alter.Table("IncomingInvoice").AlterColumn("PictureLocation").AsString(1000).Nullable();
            Alter.Table("IncomingInvoice").AlterColumn("Reviewer").AsString(1000).Nullable();
            Alter.Table("IncomingInvoiceItem").AlterColumn("ImportedCostGroup").AsString(1000).Nullable();
            Alter.Table("IncomingInvoiceItem").AlterColumn("ProjectNr").AsString(100).Nullable();
            // Every Localization column altered here is required. Class and Name use 1000
            // characters.
            Alter.Table("Localization").AlterColumn("Class").AsString(1000).NotNullable();
            Alter.Table("Localization").AlterColumn("Name").AsString(1000).NotNullable();
            // Text uses the unbounded size, so a stored text of any length still fits. NULL values
            // are rejected because the column is NotNullable.
            Alter.Table("Localization").AlterColumn("Text").AsString(int.MaxValue).NotNullable();
            Alter.Table("Logbook").AlterColumn("RainFall").AsString(100).Nullable();
            Alter.Table("Logging").AlterColumn("Level").AsString(100).Nullable();
            Alter.Table("Machine").AlterColumn("Code").AsString(100).Nullable();
            Alter.Table("Machine").AlterColumn("Name").AsString(1000).NotNullable();
            // Order is also an SQL keyword. FluentMigrator quotes table names in the statements it
            // generates, so the plain name works here.
            Alter.Table("Order").AlterColumn("Reference").AsString(1000).Nullable();
            Alter.Table("Order").AlterColumn("ResponsiblePerson").AsString(1000).Nullable();
            Alter.Table("OrderGroup").AlterColumn("Name").AsString(1000).NotNullable();
            Alter.Table("OutgoingInvoice").AlterColumn("InvoiceAddress").AsString(1000).Nullable();
            Alter.Table("OutgoingInvoice").AlterColumn("InvoiceCheckAddress").AsString(1000).Nullable();
            Alter.Table("OutgoingInvoiceItem").AlterColumn("AdditionInfo").AsString(1000).Nullable();
            Alter.Table("OutgoingInvoiceItem").AlterColumn("PostNr").AsString(1000).Nullable();
            Alter.Table("OutgoingInvoiceItem").AlterColumn("UnitName").AsString(100).Nullable();
            Alter.Table("PaymentTerm").AlterColumn("Name").AsString(1000).NotNullable();
            Alter.Table("Picture").AlterColumn("MimeType").AsString(100).Nullable();
            Alter.Table("Picture").AlterColumn("Name").AsString(1000).Nullable();
            Alter.Table("PostnrChapter").AlterColumn("Code").AsString(100).NotNullable();
            Alter.Table("PostnrChapter").AlterColumn("Name").AsString(1000).NotNullable();
            Alter.Table("PostnrChapter").AlterColumn("Path").AsString(100).Nullable();
            Alter.Table("PostnrChapter").AlterColumn("XMLProjectID").AsString(100).Nullable();
            Alter.Table("PostnrLevel").AlterColumn("IllegalSymbols").AsString(100).Nullable();
            Alter.Table("PostnrLevel").AlterColumn("Name").AsString(1000).NotNullable();
            Alter.Table("PostNumberCover").AlterColumn("PostNrFrom").AsString(1000).Nullable();
            Alter.Table("PostNumberCover").AlterColumn("PostNrTo").AsString(1000).Nullable();
            // Project identifiers Number, CustomerNumber and OfferNumber get 100 characters, while
            // Notes gets 1000.
            Alter.Table("Project").AlterColumn("CustomerNumber").AsString(100).Nullable();
            Alter.Table("Project").AlterColumn("Notes").AsString(1000).Nullable();
            Alter.Table("Project").AlterColumn("Number").AsString(100).Nullable();
            Alter.Table("Project").AlterColumn("OfferNumber").AsString(100).Nullable();
            Alter.Table("ProjectTender").AlterColumn("CompanyName").AsString(1000).Nullable();
            Alter.Table("ReportText").AlterColumn("Title").AsString(1000).NotNullable();
            Alter.Table("Resource").AlterColumn("ArticleNr").AsString(1000).Nullable();
            Alter.Table("Resource").AlterColumn("Name").AsString(1000).NotNullable();
            Alter.Table("Resource").AlterColumn("ProductID").AsString(100).Nullable();
            Alter.Table("Resource").AlterColumn("ShortName").AsString(1000).Nullable();
            Alter.Table("ResourceBank").AlterColumn("Name").AsString(1000).NotNullable();
            Alter.Table("ResourceGroup").AlterColumn("Name").AsString(1000).NotNullable();
            Alter.Table("ResourcePackage").AlterColumn("Name").AsString(1000).NotNullable();
            Alter.Table("ResourceSpreadsheetMapping").AlterColumn("TemplateName").AsString(1000).NotNullable();
            // Revision.XMLProjectID is the only XMLProjectID made required. The same column in
            // Budget and PostnrChapter stays nullable, and all three use 100 characters.
            Alter.Table("Revision").AlterColumn("XMLProjectID").AsString(100).NotNullable();
            Alter.Table("Risk").AlterColumn("Name").AsString(1000).NotNullable();
            Alter.Table("Risk").AlterColumn("PostNr").AsString(1000).Nullable();
            Alter.Table("Role").AlterColumn("Name").AsString(1000).NotNullable();
            Alter.Table("SmartDokSettings").AlterColumn("Password").AsString(100).Nullable();
            Alter.Table("SmartDokSettings").AlterColumn("Username").AsString(100).Nullable();
            Alter.Table("Subcontractor").AlterColumn("OrderNr").AsString(100).Nullable();
            Alter.Table("SummaryIncomingInvoice").AlterColumn("InvoiceNr").AsString(100).Nullable();
            Alter.Table("SummaryIncomingInvoice").AlterColumn("OrderNr").AsString(100).Nullable();
            Alter.Table("SummaryResource").AlterColumn("OrderNr").AsString(100).Nullable();
            Alter.Table("Tender").AlterColumn("Area").AsString(1000).Nullable();
            Alter.Table("Tender").AlterColumn("DeliveryAddress").AsString(1000).Nullable();
            Alter.Table("Tender").AlterColumn("Name").AsString(1000).Nullable();
            Alter.Table("Tender").AlterColumn("Place").AsString(1000).Nullable();
            // PostID and PostNr get 1000 characters here as in Budget, while RequestedUnitName
            // uses 100, the same as Budget.UnitName.
            Alter.Table("TenderBudget").AlterColumn("PostID").AsString(1000).Nullable();
            Alter.Table("TenderBudget").AlterColumn("PostNr").AsString(1000).Nullable();
            Alter.Table("TenderBudget").AlterColumn("RequestedUnitName").AsString(100).Nullable();
            Alter.Table("Timework").AlterColumn("ImportID").AsString(100).Nullable();
            Alter.Table("Timework").AlterColumn("Reviewer1Name").AsString(1000).Nullable();
            Alter.Table("Timework").AlterColumn("Reviewer2Name").AsString(1000).Nullable();
            Alter.Table("Unit").AlterColumn("Name").AsString(1000).NotNullable();
            // Every Worker column altered here stays nullable at 1000 characters, Code included,
            // whereas Machine.Code above uses 100.
            Alter.Table("Worker").AlterColumn("Address").AsString(1000).Nullable();
            Alter.Table("Worker").AlterColumn("Area").AsString(1000).Nullable();
            Alter.Table("Worker").AlterColumn("Code").AsString(1000).Nullable();
            Alter.Table("Worker").AlterColumn("Email").AsString(1000).Nullable();
            Alter.Table("Worker").AlterColumn("Firstname").AsString(1000).Nullable();
            Alter.Table("Worker").AlterColumn("Lastname").AsString(1000).Nullable();
            Alter.Table("Worker").AlterColumn("Middlename").AsString(1000).Nullable();
            Alter.Table("Worker").AlterColumn("Mobile").AsString(1000).Nullable();
            Alter.Table("Worker").AlterColumn("PersonalPhone").AsString(1000).Nullable();
            Alter.Table("Worker").AlterColumn("Phone").AsString(1000).Nullable();
            Alter.Table("Worker").AlterColumn("Place").AsString(1000).Nullable();
            Alter.Table("Worker").AlterColumn("Position").AsString(1000).Nullable();
            Alter.Table("WorkerAdditionalCost").AlterColumn("CostDescription").AsString(1000).Nullable();
            Alter.Table("WorkerAddress").AlterColumn("AddressSpecifier").AsString(1000).Nullable();
            Alter.Table("ZipCode").AlterColumn("Area").AsString(1000).Nullable();
            // Place is required and Area optional in ZipCode, the last table altered. The runner
            // records this migration's version only after all of the queued alters have run.
            Alter.Table("ZipCode").AlterColumn("Place").AsString(1000).NotNullable();
        }

        public override void Down()
        {
        }
    }
}
