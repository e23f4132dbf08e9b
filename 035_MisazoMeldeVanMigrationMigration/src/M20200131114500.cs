/*
 * Adds an ascending non-unique index IX_Budget_WorkCode on Budget.WorkCode, checked by name so
 * reruns skip it.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20200131114500)]	
	public class M20200131114500 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (!Schema.Table("Budget").Index("IX_Budget_WorkCode").Exists())
			{
                Create.Index("IX_Budget_WorkCode")
                    .OnTable("Budget")
                    .OnColumn("WorkCode").Ascending();
            }
		}

		public override void Down()
		{
		}
	}
}
