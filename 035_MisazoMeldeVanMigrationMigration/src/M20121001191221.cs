/*
 * Drops the Sync table and strips the SID column from a fixed list of tbl_ tables, using 115
 * column checks plus one table check. Each statement is guarded on its own, so a table lacking SID
 * is skipped without stopping the rest. The checks query the database while Up builds its
 * expressions, before any drop runs, so on a database already stripped Up queues nothing. No SID
 * value is copied anywhere first, so whatever those columns held is lost.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20121001191221)]
	public class M20121001191221 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// Sync is removed whole and is guarded by a table check, unlike every later line,
			// which tests a column. Because it is queued first, it runs before any SID drop.
			if (Schema.Table("Sync").Exists()) Delete.Table("Sync");
			// From here the list runs in alphabetical table order, with one identical
			// check-then-drop line per table. A table is added to or removed from the list by
			// editing one line of this form.
			if (Schema.Table("tbl_AccompanyLetter").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_AccompanyLetter");
			// Migration 20120912090400 reworks tbl_Addition's contract columns but leaves its SID
			// in place, so on that path this line is where the SID column is removed.
			if (Schema.Table("tbl_Addition").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_Addition");
			if (Schema.Table("tbl_Budget").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_Budget");
			if (Schema.Table("tbl_BudgetCorrection").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_BudgetCorrection");
			if (Schema.Table("tbl_BudgetDescription").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_BudgetDescription");
			if (Schema.Table("tbl_BudgetDescriptionIndex").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_BudgetDescriptionIndex");
			if (Schema.Table("tbl_BudgetDescriptionMatrix").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_BudgetDescriptionMatrix");
			if (Schema.Table("tbl_BudgetDescriptionRequirement").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_BudgetDescriptionRequirement");
			if (Schema.Table("tbl_BudgetItem").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_BudgetItem");
			if (Schema.Table("tbl_BudgetXML").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_BudgetXML");
			if (Schema.Table("tbl_Calculation").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_Calculation");
			if (Schema.Table("tbl_Company").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_Company");
			// SID exists on tbl_ContractStandard because migration 20120912090400 created it as a
			// nullable Guid. Its six seed rows set no SID, so they lose no value here.
			if (Schema.Table("tbl_ContractStandard").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_ContractStandard");
			if (Schema.Table("tbl_CostGroup").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_CostGroup");
			if (Schema.Table("tbl_Currency").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_Currency");
			// Only SID is removed from tbl_Customer; the CHAR(4) VisitZip column set by migration
			// 20120918114735 is left as it is.
			if (Schema.Table("tbl_Customer").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_Customer");
			if (Schema.Table("tbl_CustomerCategory").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_CustomerCategory");
			if (Schema.Table("tbl_CustomerContactPerson").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_CustomerContactPerson");
			if (Schema.Table("tbl_CustomerContactsBySpeciality").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_CustomerContactsBySpeciality");
			if (Schema.Table("tbl_CustomerSpeciality").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_CustomerSpeciality");
			if (Schema.Table("tbl_DefaultProjectSettings").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DefaultProjectSettings");
			if (Schema.Table("tbl_Department").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_Department");
			// The tbl_Dim lookup tables from here through tbl_DimVATRate follow the same pattern.
			// A lookup with a string ID, such as tbl_DimProjectStatus, keeps its ID column.
			if (Schema.Table("tbl_DimAdditionCostBasis").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimAdditionCostBasis");
			if (Schema.Table("tbl_DimAdditionCostSpecification").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimAdditionCostSpecification");
			if (Schema.Table("tbl_DimAdditionPriceChange").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimAdditionPriceChange");
			if (Schema.Table("tbl_DimAdditionReason").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimAdditionReason");
			if (Schema.Table("tbl_DimAdditionStandardText").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimAdditionStandardText");
			if (Schema.Table("tbl_DimAdditionStatus").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimAdditionStatus");
			if (Schema.Table("tbl_DimAdditionType").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimAdditionType");
			if (Schema.Table("tbl_DimAddressCategory").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimAddressCategory");
			if (Schema.Table("tbl_DimContractType").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimContractType");
			if (Schema.Table("tbl_DimCorrectionStatus").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimCorrectionStatus");
			if (Schema.Table("tbl_DimCorrectionType").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimCorrectionType");
			if (Schema.Table("tbl_DimCoverSource").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimCoverSource");
			if (Schema.Table("tbl_DimLastChangedCover").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimLastChangedCover");
			if (Schema.Table("tbl_DimOrderStatus").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimOrderStatus");
			if (Schema.Table("tbl_DimOrderType").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimOrderType");
			if (Schema.Table("tbl_DimOutgoingInvoiceType").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimOutgoingInvoiceType");
			if (Schema.Table("tbl_DimPaymentTermText").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimPaymentTermText");
			if (Schema.Table("tbl_DimPaymentTermTimeUnit").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimPaymentTermTimeUnit");
			if (Schema.Table("tbl_DimPostnrType").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimPostnrType");
			if (Schema.Table("tbl_DimPriceType").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimPriceType");
			if (Schema.Table("tbl_DimProjectStandard").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimProjectStandard");
			// The 'BUDGETSENT' insert of migration 20120912163400 names only ID and Name, so it
			// does not depend on the SID column dropped here.
			if (Schema.Table("tbl_DimProjectStatus").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimProjectStatus");
			if (Schema.Table("tbl_DimRequirement").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimRequirement");
			if (Schema.Table("tbl_DimResourceType").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimResourceType");
			if (Schema.Table("tbl_DimRoundingAppliedTo").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimRoundingAppliedTo");
			if (Schema.Table("tbl_DimTenderStatus").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimTenderStatus");
			if (Schema.Table("tbl_DimTenderType").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimTenderType");
			if (Schema.Table("tbl_DimTimeworkExport").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimTimeworkExport");
			if (Schema.Table("tbl_DimTimeworkImport").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimTimeworkImport");
			if (Schema.Table("tbl_DimVATRate").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_DimVATRate");
			// If the SID column on a table carried an index or a foreign key, SQL Server would
			// reject the drop and the migration would fail at that statement.
			if (Schema.Table("tbl_Document").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_Document");
			if (Schema.Table("tbl_ExperienceBank").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_ExperienceBank");
			if (Schema.Table("tbl_ExperienceBankCalculation").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_ExperienceBankCalculation");
			if (Schema.Table("tbl_ExperienceBankGroup").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_ExperienceBankGroup");
			if (Schema.Table("tbl_FeeCode").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_FeeCode");
			if (Schema.Table("tbl_IncomingInvoice").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_IncomingInvoice");
			if (Schema.Table("tbl_IncomingInvoiceItem").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_IncomingInvoiceItem");
			if (Schema.Table("tbl_LicenseData").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_LicenseData");
			if (Schema.Table("tbl_Logbook").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_Logbook");
			if (Schema.Table("tbl_Machine").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_Machine");
			if (Schema.Table("tbl_Offer").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_Offer");
			if (Schema.Table("tbl_Order").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_Order");
			if (Schema.Table("tbl_OutgoingInvoice").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_OutgoingInvoice");
			if (Schema.Table("tbl_OutgoingInvoiceItem").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_OutgoingInvoiceItem");
			if (Schema.Table("tbl_OutgoingInvoiceSubItem").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_OutgoingInvoiceSubItem");
			if (Schema.Table("tbl_PaymentTerm").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_PaymentTerm");
			if (Schema.Table("tbl_Picture").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_Picture");
			if (Schema.Table("tbl_PostnrChapter").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_PostnrChapter");
			if (Schema.Table("tbl_PostnrLevel").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_PostnrLevel");
			if (Schema.Table("tbl_PostNumberCover").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_PostNumberCover");
			if (Schema.Table("tbl_ProductionPlan").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_ProductionPlan");
			if (Schema.Table("tbl_ProductionPlanItem").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_ProductionPlanItem");
			// None of these lines touch any column but SID, so the keys and references of the
			// project tables stay as they are.
			if (Schema.Table("tbl_Project").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_Project");
			if (Schema.Table("tbl_ProjectRecentOpen").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_ProjectRecentOpen");
			// tbl_ProjectRecentSync loses only its SID column. The only table deleted whole is the
			// one named exactly Sync.
			if (Schema.Table("tbl_ProjectRecentSync").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_ProjectRecentSync");
			if (Schema.Table("tbl_ProjectTender").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_ProjectTender");
			if (Schema.Table("tbl_ReportText").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_ReportText");
			if (Schema.Table("tbl_Resource").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_Resource");
			if (Schema.Table("tbl_ResourceBank").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_ResourceBank");
			if (Schema.Table("tbl_ResourceGroup").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_ResourceGroup");
			// Relation tables such as this one are handled like any other table: their linking
			// columns remain, and only SID is dropped.
			if (Schema.Table("tbl_ResourceGroupBankRelation").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_ResourceGroupBankRelation");
			if (Schema.Table("tbl_ResourcePackage").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_ResourcePackage");
			if (Schema.Table("tbl_ResourcePackageRelation").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_ResourcePackageRelation");
			if (Schema.Table("tbl_ResourceResourceRelation").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_ResourceResourceRelation");
			if (Schema.Table("tbl_Revision").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_Revision");
			if (Schema.Table("tbl_Risk").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_Risk");
			if (Schema.Table("tbl_Role").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_Role");
			if (Schema.Table("tbl_RoleRight").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_RoleRight");
			if (Schema.Table("tbl_Subcontractor").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_Subcontractor");
			if (Schema.Table("tbl_SummaryCostGroup").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_SummaryCostGroup");
			if (Schema.Table("tbl_SummaryIncomingInvoice").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_SummaryIncomingInvoice");
			if (Schema.Table("tbl_SummaryResource").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_SummaryResource");
			if (Schema.Table("tbl_SummaryTimework").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_SummaryTimework");
			if (Schema.Table("tbl_Tender").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_Tender");
			if (Schema.Table("tbl_Text").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_Text");
			if (Schema.Table("tbl_TimeRegistrationSettings").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_TimeRegistrationSettings");
			if (Schema.Table("tbl_Timework").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_Timework");
			if (Schema.Table("tbl_Unit").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_Unit");
			// Each existence test is a separate query against the database. The list therefore
			// costs one query per table when Up is built, even when nothing is left to drop.
			if (Schema.Table("tbl_User").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_User");
			if (Schema.Table("tbl_UserProject").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_UserProject");
			if (Schema.Table("tbl_UserRole").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_UserRole");
			if (Schema.Table("tbl_WorkCode").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_WorkCode");
			if (Schema.Table("tbl_WorkCodeDescription").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_WorkCodeDescription");
			if (Schema.Table("tbl_WorkCodeDocument").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_WorkCodeDocument");
			// Row ...0010, inserted by migration 20120912163400, names ID, Name, Type and Revision
			// but no SID, so it needs nothing from the column dropped here.
			if (Schema.Table("tbl_WorkCodeStandard").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_WorkCodeStandard");
			if (Schema.Table("tbl_WorkCodeVariable").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_WorkCodeVariable");
			if (Schema.Table("tbl_WorkCodeVariableValue").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_WorkCodeVariableValue");
			if (Schema.Table("tbl_Worker").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_Worker");
			if (Schema.Table("tbl_WorkerAdditionalCost").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_WorkerAdditionalCost");
			if (Schema.Table("tbl_WorkerAdditionalFeeCode").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_WorkerAdditionalFeeCode");
			if (Schema.Table("tbl_WorkerAddress").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_WorkerAddress");
			if (Schema.Table("tbl_WorkerMachineRelation").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_WorkerMachineRelation");
			// tbl_ZipCode closes the list. Any tbl_ table left off it keeps its SID, since nothing
			// here searches the schema for other tables.
			if (Schema.Table("tbl_ZipCode").Column("SID").Exists()) Delete.Column("SID").FromTable("tbl_ZipCode");
		}

		/// <summary>
		/// Because Down queues nothing, rolling back past this migration leaves Sync and every
		/// dropped SID column gone, along with their data.
		/// </summary>
		public override void Down()
		{
			// Down is not supported
		}
	}
}
