/*
 * Removes fifteen stored amount columns from OutgoingInvoice and four from OutgoingInvoiceItem.
 * Both tables are guarded only by the presence of OutgoingInvoice.TotalAmountTaxFree. For every
 * column, its default constraint is deleted first, because SQL Server blocks dropping a column
 * that has a bound default. FluentMigrator runs the queued expressions in the order they are
 * declared, so within each table the constraint deletes come before the column deletes. Down is
 * empty, so rolling back does not restore the columns or their data.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20190111135500)]
	public class M20190111135500 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// This one check covers both tables, so it assumes the four item columns exist
			// whenever this invoice column does.
			if(Schema.Table("OutgoingInvoice").Column("TotalAmountTaxFree").Exists())
			{
				// Defaults are removed by table and column name, so the constraint names the
				// database generated need not be known.
				Delete.DefaultConstraint().OnTable("OutgoingInvoice").OnColumn("PreviousAmountTaxFree");
				Delete.DefaultConstraint().OnTable("OutgoingInvoice").OnColumn("PreviousAmountTaxed");
				Delete.DefaultConstraint().OnTable("OutgoingInvoice").OnColumn("PeriodAmountTaxFree");
				Delete.DefaultConstraint().OnTable("OutgoingInvoice").OnColumn("PeriodAmountTaxed");
				Delete.DefaultConstraint().OnTable("OutgoingInvoice").OnColumn("TotalAmountTaxFree");
				Delete.DefaultConstraint().OnTable("OutgoingInvoice").OnColumn("TotalAmountTaxed");
				Delete.DefaultConstraint().OnTable("OutgoingInvoice").OnColumn("DepositPreviousAmountTaxFree");
				Delete.DefaultConstraint().OnTable("OutgoingInvoice").OnColumn("DepositPreviousAmountTaxed");
				Delete.DefaultConstraint().OnTable("OutgoingInvoice").OnColumn("DepositPeriodAmountTaxFree");
				Delete.DefaultConstraint().OnTable("OutgoingInvoice").OnColumn("DepositPeriodAmountTaxed");
				Delete.DefaultConstraint().OnTable("OutgoingInvoice").OnColumn("DepositAmountTaxFree");
				Delete.DefaultConstraint().OnTable("OutgoingInvoice").OnColumn("DepositAmountTaxed");
				Delete.DefaultConstraint().OnTable("OutgoingInvoice").OnColumn("AfterDepositAmountTaxFree");
				Delete.DefaultConstraint().OnTable("OutgoingInvoice").OnColumn("AfterDepositAmountTaxed");
				Delete.DefaultConstraint().OnTable("OutgoingInvoice").OnColumn("AmountTaxedTaxIncluded");
				// The column drops begin only after all fifteen defaults on this table are gone;
				// the order of the columns among themselves does not matter.
				Delete.Column("PreviousAmountTaxFree").FromTable("OutgoingInvoice");	
				Delete.Column("PreviousAmountTaxed").FromTable("OutgoingInvoice");
				Delete.Column("PeriodAmountTaxFree").FromTable("OutgoingInvoice");	
				Delete.Column("PeriodAmountTaxed").FromTable("OutgoingInvoice");
				Delete.Column("TotalAmountTaxFree").FromTable("OutgoingInvoice");	
				Delete.Column("TotalAmountTaxed").FromTable("OutgoingInvoice");
				Delete.Column("DepositPreviousAmountTaxFree").FromTable("OutgoingInvoice");	
				Delete.Column("DepositPreviousAmountTaxed").FromTable("OutgoingInvoice");
				Delete.Column("DepositPeriodAmountTaxFree").FromTable("OutgoingInvoice");	
				Delete.Column("DepositPeriodAmountTaxed").FromTable("OutgoingInvoice");
				Delete.Column("DepositAmountTaxFree").FromTable("OutgoingInvoice");
				Delete.Column("DepositAmountTaxed").FromTable("OutgoingInvoice");	
				Delete.Column("AfterDepositAmountTaxFree").FromTable("OutgoingInvoice");	
				Delete.Column("AfterDepositAmountTaxed").FromTable("OutgoingInvoice");
				Delete.Column("AmountTaxedTaxIncluded").FromTable("OutgoingInvoice");

				// The invoice item table gets the same two-step treatment: first its four
				// defaults, then its four columns, including both VAT-free percentage fields.
				Delete.DefaultConstraint().OnTable("OutgoingInvoiceItem").OnColumn("PeriodAmountTaxed");
				Delete.DefaultConstraint().OnTable("OutgoingInvoiceItem").OnColumn("PeriodAmountTaxFree");	
				Delete.DefaultConstraint().OnTable("OutgoingInvoiceItem").OnColumn("VatFreePercent");
				Delete.DefaultConstraint().OnTable("OutgoingInvoiceItem").OnColumn("OriginalVatFreePercent");
				Delete.Column("PeriodAmountTaxed").FromTable("OutgoingInvoiceItem");	
				Delete.Column("PeriodAmountTaxFree").FromTable("OutgoingInvoiceItem");
				Delete.Column("VatFreePercent").FromTable("OutgoingInvoiceItem");	
				Delete.Column("OriginalVatFreePercent").FromTable("OutgoingInvoiceItem");
			}
		}

		public override void Down()
		{
		}		
	}
}
