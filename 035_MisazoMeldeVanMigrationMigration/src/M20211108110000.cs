/*
 * Removes stored amount and VAT columns from OutgoingInvoice, OutgoingInvoiceItem and
 * OutgoingInvoiceSubItem, then sets every item's OriginalVatRate to 25. Everything is skipped once
 * OutgoingInvoice.MaxDeposit is gone.
 */
using FluentMigrator;
namespace Misazo.MeldeVan.Migration.Migrations
{
	[MigrationAttribute(2021_11_08_11_00_00)]
	public class M20211108110000 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (Schema.Table("OutgoingInvoice").Column("MaxDeposit").Exists())
			{
				// All nine columns dropped below have their default constraints removed first,
				// because dropping a column that still carries a default fails.
				Delete.DefaultConstraint().OnTable("OutgoingInvoice").OnColumn("MaxDeposit");
				Delete.DefaultConstraint().OnTable("OutgoingInvoice").OnColumn("AfterDepositAmount");
				Delete.DefaultConstraint().OnTable("OutgoingInvoice").OnColumn("VatAmount");
				Delete.DefaultConstraint().OnTable("OutgoingInvoice").OnColumn("AmountTaxIncluded");
				Delete.DefaultConstraint().OnTable("OutgoingInvoice").OnColumn("AfterPrepaymentAmount");
				Delete.DefaultConstraint().OnTable("OutgoingInvoice").OnColumn("PrepaymentRemainedAmount");
				Delete.DefaultConstraint().OnTable("OutgoingInvoiceItem").OnColumn("ProducedQuantity");
				Delete.DefaultConstraint().OnTable("OutgoingInvoiceItem").OnColumn("VatAmount");
				Delete.DefaultConstraint().OnTable("OutgoingInvoiceSubItem").OnColumn("VatAmount");

				Delete.Column("MaxDeposit").FromTable("OutgoingInvoice");
				Delete.Column("AfterDepositAmount").FromTable("OutgoingInvoice");
				Delete.Column("VatAmount").FromTable("OutgoingInvoice");
				Delete.Column("AmountTaxIncluded").FromTable("OutgoingInvoice");
				Delete.Column("AfterPrepaymentAmount").FromTable("OutgoingInvoice");
				Delete.Column("PrepaymentRemainedAmount").FromTable("OutgoingInvoice");
				Delete.Column("ProducedQuantity").FromTable("OutgoingInvoiceItem");
				Delete.Column("VatAmount").FromTable("OutgoingInvoiceItem");
				Delete.Column("VatAmount").FromTable("OutgoingInvoiceSubItem");

				// This has no WHERE clause, so every item gets 25. Because it sits inside the
				// guard, it runs only in the same pass that removes MaxDeposit, and later runs
				// skip it.
				Execute.Sql(@"UPDATE [OutgoingInvoiceItem] SET [OriginalVatRate] = 25");
			}
		}
		public override void Down()
		{
		}
	}
}
