/*
 * Adds a non-nullable column named RowVersion, typed with the literal SQL text TIMESTAMP, to each
 * of 115 tables, and skips any table that already has a column of that name. FluentMigrator finds
 * the class through its Migration attribute and orders it by the version number. It calls Up when
 * migrating forward past that version and Down when rolling back below it. Up pairs a schema query
 * with an Alter for every table. The queries run while Up executes, but the Alter expressions are
 * collected and run afterwards, so each check sees the schema as it stood before this migration.
 * Down runs nothing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// The version number is the only ordering key. The runner applies pending migrations in
    /// ascending version order and, once Up succeeds, stores this number in its version table so
    /// the migration is not run again. Any migration that relies on the RowVersion columns must
    /// carry a larger number. Renumbering this one would make the runner treat it as not yet
    /// applied.
    /// </summary>
    [Migration(20130305161804)]
    public class M20130305161804 : FluentMigrator.Migration
    {
        /// <summary>
        /// The Alter calls don't touch the database directly: each Alter.Table(...).AddColumn chain
        /// only adds an expression to the migration's list, and the runner executes that list after
        /// Up returns. The Schema...Exists() calls query the live database immediately. So Up
        /// issues 115 existence queries, then queues one ALTER for every table whose check came
        /// back false. If every table already has the column, Up queues nothing and the version is
        /// still recorded.
        /// </summary>
        public override void Up()
        {
            // The check matches on the column name alone. A table that already has a column called
            // RowVersion is left unchanged whatever that column's type or nullability, and no
            // error is raised. For example, if tbl_AccompanyLetter already has RowVersion, this
            // block queues nothing and the next table is checked as usual.
            if (!Schema.Table("tbl_AccompanyLetter").Column("RowVersion").Exists())
            {
                // AsCustom passes the string TIMESTAMP into the generated DDL unchanged instead of
                // mapping a FluentMigrator type, so its meaning is whatever the target server
                // gives that keyword. On SQL Server it is a synonym for rowversion: an eight-byte
                // binary value that the server assigns on insert and replaces on every update of
                // the row. INSERT and UPDATE statements cannot set it explicitly.
                Alter.Table("tbl_AccompanyLetter").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_Addition").Column("RowVersion").Exists())
            {
                // NotNullable with no default works on tables that already hold rows only if the
                // server fills the new column itself. SQL Server populates a rowversion column for
                // every existing row when it is added. On a server where TIMESTAMP is an ordinary
                // date-time type, the outcome depends on that server's rules for adding a non-null
                // column without a default.
                Alter.Table("tbl_Addition").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_Budget").Column("RowVersion").Exists())
            {
                // Each block stands alone: none reads a value set by another, and each alters a
                // different table. Blocks can therefore be reordered, added or removed without
                // affecting the rest. The sequence is alphabetical by table name, ignoring case.
                Alter.Table("tbl_Budget").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_BudgetCorrection").Column("RowVersion").Exists())
            {
                // The existence check does not test that the table itself exists. Every table
                // named here must already be present when this version runs, because a queued
                // ALTER against an absent table fails and stops the migration.
                Alter.Table("tbl_BudgetCorrection").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_BudgetDescription").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_BudgetDescription").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_BudgetDescriptionIndex").Column("RowVersion").Exists())
            {
                // Because the check is repeated per table rather than made once for the whole set,
                // Up succeeds on a database where only some tables already carry the column. For
                // instance, if tbl_BudgetDescriptionIndex and tbl_BudgetDescriptionMatrix have it
                // and the others don't, those two blocks queue nothing and the other 113 tables
                // get the column.
                Alter.Table("tbl_BudgetDescriptionIndex").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_BudgetDescriptionMatrix").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_BudgetDescriptionMatrix").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_BudgetDescriptionRequirement").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_BudgetDescriptionRequirement").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_BudgetItem").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_BudgetItem").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_BudgetXML").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_BudgetXML").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_Calculation").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_Calculation").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_Company").Column("RowVersion").Exists())
            {
                // On SQL Server a table may hold only one rowversion column. A table that already
                // has one under a different name passes the name check here, and the server then
                // rejects its ALTER, ending the migration at that table.
                Alter.Table("tbl_Company").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_ContractStandard").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_ContractStandard").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_CostGroup").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_CostGroup").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_Currency").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_Currency").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_Customer").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_Customer").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_CustomerCategory").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_CustomerCategory").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_CustomerContactPerson").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_CustomerContactPerson").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_CustomerContactsBySpeciality").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_CustomerContactsBySpeciality").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_CustomerSpeciality").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_CustomerSpeciality").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DefaultProjectSettings").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DefaultProjectSettings").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_Department").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_Department").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            // Under FluentMigrator's default transaction behaviour, the ALTERs queued by one Up
            // run inside a single transaction. On a server whose DDL is transactional, a failure
            // at any table rolls back the columns added earlier in the same run and leaves the
            // version unrecorded. The next run then repeats every check from the start.
            if (!Schema.Table("tbl_DimAdditionCostBasis").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimAdditionCostBasis").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimAdditionCostSpecification").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimAdditionCostSpecification").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimAdditionPriceChange").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimAdditionPriceChange").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimAdditionReason").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimAdditionReason").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimAdditionStandardText").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimAdditionStandardText").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimAdditionStatus").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimAdditionStatus").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimAdditionType").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimAdditionType").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimAddressCategory").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimAddressCategory").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimContractType").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimContractType").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimCorrectionStatus").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimCorrectionStatus").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimCorrectionType").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimCorrectionType").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimCoverSource").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimCoverSource").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimLastChangedCover").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimLastChangedCover").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimOrderStatus").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimOrderStatus").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimOrderType").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimOrderType").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimOutgoingInvoiceType").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimOutgoingInvoiceType").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            // With the TIMESTAMP keyword on SQL Server, the stored value is not a date or time. It
            // is a binary counter that increases across the whole database, so comparing two rows'
            // values tells only which was written later, not when.
            if (!Schema.Table("tbl_DimPaymentTermText").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimPaymentTermText").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimPaymentTermTimeUnit").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimPaymentTermTimeUnit").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimPostnrType").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimPostnrType").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimPriceType").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimPriceType").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimProjectStandard").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimProjectStandard").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimProjectStatus").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimProjectStatus").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimRequirement").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimRequirement").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimResourceType").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimResourceType").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            // Table names are passed without a schema, so both the check and the ALTER target the
            // table in the processor's default schema. A same-named table in another schema is
            // neither checked nor altered.
            if (!Schema.Table("tbl_DimRoundingAppliedTo").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimRoundingAppliedTo").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimTenderStatus").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimTenderStatus").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimTenderType").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimTenderType").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimTimeworkExport").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimTimeworkExport").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimTimeworkImport").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimTimeworkImport").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_DimVATRate").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_DimVATRate").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_Document").Column("RowVersion").Exists())
            {
                // On SQL Server, adding a rowversion column writes a value into every existing
                // row. The time each ALTER takes therefore grows with the number of rows already
                // in that table.
                Alter.Table("tbl_Document").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_ExperienceBank").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_ExperienceBank").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_ExperienceBankCalculation").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_ExperienceBankCalculation").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_ExperienceBankGroup").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_ExperienceBankGroup").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_FeeCode").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_FeeCode").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_IncomingInvoice").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_IncomingInvoice").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_IncomingInvoiceItem").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_IncomingInvoiceItem").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_LicenseData").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_LicenseData").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_Logbook").Column("RowVersion").Exists())
            {
                // Suppose an earlier attempt stopped partway and its completed ALTERs were kept
                // rather than rolled back. The version stays unrecorded and Up runs again. The
                // checks then skip the tables that already gained the column and queue only the
                // rest, such as the tables from tbl_Logbook onward if the earlier run had stopped
                // just before it.
                Alter.Table("tbl_Logbook").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_Machine").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_Machine").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_Offer").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_Offer").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_OutgoingInvoice").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_OutgoingInvoice").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_OutgoingInvoiceItem").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_OutgoingInvoiceItem").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_OutgoingInvoiceSubItem").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_OutgoingInvoiceSubItem").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_PaymentTerm").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_PaymentTerm").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_Picture").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_Picture").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_PostnrChapter").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_PostnrChapter").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_PostnrLevel").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_PostnrLevel").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_PostNumberCover").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_PostNumberCover").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_ProductionPlan").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_ProductionPlan").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_ProductionPlanItem").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_ProductionPlanItem").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_Project").Column("RowVersion").Exists())
            {
                // After Up, a row's RowVersion value in any of these tables is maintained by the
                // server. When the type is SQL Server's rowversion, code that inserts or updates
                // rows must leave this column out of the values it writes, or the statement is
                // rejected.
                Alter.Table("tbl_Project").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_ProjectRecentOpen").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_ProjectRecentOpen").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_ProjectRecentSync").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_ProjectRecentSync").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_ProjectTender").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_ProjectTender").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_ReportText").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_ReportText").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_Resource").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_Resource").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_ResourceBank").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_ResourceBank").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_ResourceGroup").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_ResourceGroup").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_ResourceGroupBankRelation").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_ResourceGroupBankRelation").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_ResourcePackage").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_ResourcePackage").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_ResourcePackageRelation").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_ResourcePackageRelation").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_ResourceResourceRelation").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_ResourceResourceRelation").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_Revision").Column("RowVersion").Exists())
            {
                // The column name RowVersion appears as a string literal in both the check and the
                // AddColumn call of every block. A table added to this list needs the same table
                // name and column name in both calls, or the check and the ALTER will refer to
                // different objects.
                Alter.Table("tbl_Revision").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_Risk").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_Risk").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_Role").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_Role").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_RoleRight").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_RoleRight").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_Subcontractor").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_Subcontractor").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_SummaryCostGroup").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_SummaryCostGroup").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_SummaryIncomingInvoice").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_SummaryIncomingInvoice").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_SummaryResource").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_SummaryResource").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_SummaryTimework").Column("RowVersion").Exists())
            {
                // Nothing in this method reads data or depends on row contents. An empty table and
                // a full one take the same path, and the only input each block uses is whether the
                // named column is present.
                Alter.Table("tbl_SummaryTimework").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_Tender").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_Tender").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_TenderCalculationRelation").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_TenderCalculationRelation").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_Text").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_Text").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_TimeRegistrationSettings").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_TimeRegistrationSettings").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_Timework").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_Timework").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_Unit").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_Unit").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_User").Column("RowVersion").Exists())
            {
                // Changing the table list here has no effect on a database where this version is
                // already recorded, because the runner won't call Up again. A table added later
                // needs its column from a migration with a higher version number.
                Alter.Table("tbl_User").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_UserProject").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_UserProject").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_UserRole").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_UserRole").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_WorkCode").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_WorkCode").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_WorkCodeDescription").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_WorkCodeDescription").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_WorkCodeDocument").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_WorkCodeDocument").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_WorkCodeStandard").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_WorkCodeStandard").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_WorkCodeVariable").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_WorkCodeVariable").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            // tbl_WorkCodeVariable and tbl_WorkCodeVariableValue are separate tables and are
            // checked separately; one having the column says nothing about the other.
            if (!Schema.Table("tbl_WorkCodeVariableValue").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_WorkCodeVariableValue").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_Worker").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_Worker").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_WorkerAdditionalCost").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_WorkerAdditionalCost").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_WorkerAdditionalFeeCode").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_WorkerAdditionalFeeCode").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_WorkerAddress").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_WorkerAddress").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            if (!Schema.Table("tbl_WorkerMachineRelation").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_WorkerMachineRelation").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
            // This is the last block. After it, Up returns and the runner executes the queued
            // ALTERs in the order they were added, from tbl_AccompanyLetter through tbl_ZipCode,
            // leaving out the tables whose check found the column.
            if (!Schema.Table("tbl_ZipCode").Column("RowVersion").Exists())
            {
                Alter.Table("tbl_ZipCode").AddColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
        }

        /// <summary>
        /// Down queues no expressions, so rolling back below this version only removes the version
        /// record. Every RowVersion column added by Up stays on its table, and a later Up again
        /// skips those tables through its checks.
        /// </summary>
        public override void Down()
        {
        }
    }
}
