/*
 * Creates an ascending index on OutgoingInvoiceItem.BudgetId, and checks for the index name first
 * so an existing index is left untouched.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20210615103400)]
	public class M20210615103400 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (!Schema.Table("OutgoingInvoiceItem").Index("IX_OutgoingInvoiceItem_BudgetId").Exists())
				Create.Index("IX_OutgoingInvoiceItem_BudgetId").OnTable("OutgoingInvoiceItem").OnColumn("BudgetId").Ascending();
		}

		public override void Down()
		{
		}
	}
}
