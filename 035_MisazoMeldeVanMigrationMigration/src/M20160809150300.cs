/*
 * Gives the ModifiedBy column of each listed table a default of CONTEXT_INFO(), so an insert that
 * leaves ModifiedBy out takes whatever value the SQL Server session last stored with SET
 * CONTEXT_INFO. Up sends the whole list as one Execute.Sql batch, and FluentMigrator runs it once,
 * on a database whose recorded versions do not yet include the number in the Migration attribute.
 * Nothing here reads or sets the context info. Code that inserts rows must set it on the same
 * connection beforehand for the default to carry a meaningful value. Down does nothing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	/// <summary>
	/// FluentMigrator orders migrations by this number and records it in its version table once Up
	/// succeeds. That makes this file run before M20160809150301 and be skipped on databases that
	/// already hold the number. Changing the number makes those databases treat it as a new,
	/// unapplied migration and run the ALTERs again. Those ALTERs would then fail, because each
	/// column already has a default.
	/// </summary>
	[Migration(20160809150300)]
	public class M20160809150300 : FluentMigrator.Migration
	{
		/// <summary>
		/// Unlike the later migrations in this folder, Up has no existence checks. Every listed
		/// table must already have a ModifiedBy column with no default on it. A column can carry
		/// only one DEFAULT constraint, so a table that already has one, or that lacks the column,
		/// makes its ALTER raise an error. The migration then fails instead of being recorded. Any
		/// table added to the list must meet both conditions when this version runs.
		/// </summary>
		public override void Up()
		{
			// Each ALTER adds an unnamed constraint, so SQL Server generates its name, and
			// dropping or changing one later means looking the name up in sys.default_constraints.
			// CONTEXT_INFO() returns varbinary(128), or NULL when the session never set it, and
			// that value is converted implicitly to ModifiedBy's type at insert time. The default
			// applies only to INSERTs that omit ModifiedBy or pass DEFAULT; an UPDATE leaves the
			// column as written. For example, after a connection runs SET CONTEXT_INFO with some
			// bytes, an INSERT into [Unit] that omits ModifiedBy stores that context value,
			// converted to the column's type.
			Execute.Sql(@"
				ALTER TABLE [AccompanyLetter] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Addition] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [AdditionDocument] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [AdditionGroup] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [AdditionNS8405] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [AdditionNS8407] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [AdditionNS8415] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [AdditionRegular] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Budget] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [BudgetDescription] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [BudgetDescriptionIndex] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [BudgetDescriptionMatrix] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [BudgetDescriptionRequirement] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [BudgetItem] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [BudgetMeasurement] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [BudgetMeasurementDocument] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [BudgetMeasurementItem] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [BudgetMeasurementItemDocument] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [BudgetMeasurementItemPicture] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [BudgetMeasurementPicture] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [BudgetSyncMetadata] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [BudgetXML] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Calculation] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [CalculationGroup] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [CollaborationLogging] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Company] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [ContractStandard] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [CostGroup] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Currency] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [CustomColumnName] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Customer] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [CustomerCategory] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [CustomerContactPerson] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [CustomerContactsBySpeciality] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [CustomerSpeciality] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DefaultProjectSettings] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Department] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimAdditionCostBasis] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimAdditionCostSpecification] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimAdditionPriceChange] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimAdditionReason] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimAdditionStandardText] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimAdditionStatus] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimAdditionType] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimAddressCategory] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimContractType] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimCoverSource] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimLastChangedCover] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimMeasurementStatus] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimMeasurementType] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimOrderStatus] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimOrderType] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimOutgoingInvoiceType] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimPaymentTermText] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimPaymentTermTimeUnit] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimPeriod] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimPostnrType] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimPriceType] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimProjectPriority] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimProjectStandard] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimProjectStatus] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimRequirement] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimResourceType] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimRoundingAppliedTo] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimTenderStatus] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimTenderType] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimTimeworkExport] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimTimeworkImport] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimVATRate] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [DimXMLStandardVersion] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Document] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [ExperienceBank] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [ExperienceBankCalculation] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [ExperienceBankGroup] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [FeeCode] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [IncomingInvoice] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [IncomingInvoiceItem] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [InvoicingPlan] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Logbook] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Machine] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [MeasurementObject] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Offer] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Order] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [OrderGroup] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [OutgoingInvoice] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [OutgoingInvoiceItem] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [OutgoingInvoiceItemSplit] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [OutgoingInvoiceSubItem] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [PaymentTerm] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Picture] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [PostnrChapter] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [PostnrLevel] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [PostNumberCover] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [ProductionPlan] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [ProductionPlanItem] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Prognose] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Project] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [ProjectDocument] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [ProjectRecentOpen] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [ProjectSyncMetadata] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [ProjectTender] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [ReportText] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Resource] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [ResourceBank] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [ResourceGroup] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [ResourceGroupBankRelation] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [ResourcePackage] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [ResourcePackageRelation] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [ResourceResourceRelation] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [ResourceSpreadsheetMapping] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Revision] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Risk] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Role] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [RoleRight] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [SmartDokSettings] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Subcontractor] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [SummaryCostGroup] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [SummaryIncomingInvoice] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [SummaryResource] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [SummaryTimework] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Tender] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [TenderBudget] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [TenderCalculationRelation] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Text] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [TimeRegistrationSettings] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Timework] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Unit] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [User] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [UserProject] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [UserRole] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [WorkCode] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [WorkCodeDocument] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [WorkCodeStandard] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [WorkCodeVariable] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [WorkCodeVariableValue] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [Worker] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [WorkerAdditionalCost] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [WorkerAdditionalFeeCode] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [WorkerAddress] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [WorkerMachineRelation] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];
				ALTER TABLE [ZipCode] ADD DEFAULT CONTEXT_INFO() FOR[ModifiedBy];");
		}

		/// <summary>
		/// Down runs no statements, so rolling back below this version only removes the version
		/// record and leaves all the defaults in place. A later rerun of Up would then hit the
		/// one-default-per-column error.
		/// </summary>
		public override void Down()
		{
		}
	}
}
