/*
 * Removes five stored total and previous-value columns from OutgoingInvoiceSubItem. It runs only
 * while TotalQuantity still exists. Each default constraint is dropped first, because SQL Server
 * will not drop a column that still has a default bound to it.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20181203103300)]
	public class M20181203103300 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if(Schema.Table("OutgoingInvoiceSubItem").Column("TotalQuantity").Exists())
			{
				// Defaults are found by table and column name, so the constraint names the
				// database generated need not be known.
				Delete.DefaultConstraint().OnTable("OutgoingInvoiceSubItem").OnColumn("TotalQuantity");
				Delete.DefaultConstraint().OnTable("OutgoingInvoiceSubItem").OnColumn("TotalPostPrice");
				Delete.DefaultConstraint().OnTable("OutgoingInvoiceSubItem").OnColumn("TotalPercent");
				Delete.DefaultConstraint().OnTable("OutgoingInvoiceSubItem").OnColumn("PreviousQuantity");
				Delete.DefaultConstraint().OnTable("OutgoingInvoiceSubItem").OnColumn("PreviousPostPrice");
				// Column drops start only after all five defaults are gone, and the single
				// TotalQuantity check assumes all five columns are present together.
				Delete.Column("TotalQuantity").FromTable("OutgoingInvoiceSubItem");
				Delete.Column("TotalPostPrice").FromTable("OutgoingInvoiceSubItem");
				Delete.Column("TotalPercent").FromTable("OutgoingInvoiceSubItem");
				Delete.Column("PreviousQuantity").FromTable("OutgoingInvoiceSubItem");
				Delete.Column("PreviousPostPrice").FromTable("OutgoingInvoiceSubItem");
			}
		}

		public override void Down()
		{
		}		
	}
}
