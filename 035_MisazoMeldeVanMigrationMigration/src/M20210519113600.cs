/*
 * Adds a required IsFixed flag to InvoicingPlan, setting every existing row to 0 before the
 * not-null rule applies.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20210519113600)]
	public class M20210519113600 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (!Schema.Table("InvoicingPlan").Column("IsFixed").Exists())
			{
				Create.Column("IsFixed").OnTable("InvoicingPlan").AsBoolean().Nullable();
				Execute.Sql("update [InvoicingPlan] set IsFixed=0");
				Alter.Table("InvoicingPlan").AlterColumn("IsFixed").AsBoolean().NotNullable();
			}
		}

		public override void Down()
		{
		}
	}
}
