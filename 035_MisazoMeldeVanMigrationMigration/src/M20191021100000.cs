/*
 * Removes the UseCalculationGroups column, with its default constraint, from Project and from
 * DefaultProjectSettings; the check on Project alone decides whether both are removed.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20191021100000)]
	public class M20191021100000 : FluentMigrator.Migration
	{
		public override void Up()
		{
            if (Schema.Table("Project").Column("UseCalculationGroups").Exists())
            {
                // Each default constraint goes first because SQL Server won't drop a column bound
                // to one.
                Delete.DefaultConstraint().OnTable("Project").OnColumn("UseCalculationGroups");
                Delete.Column("UseCalculationGroups").FromTable("Project");
                Delete.DefaultConstraint().OnTable("DefaultProjectSettings").OnColumn("UseCalculationGroups");
                Delete.Column("UseCalculationGroups").FromTable("DefaultProjectSettings");
            }
		}
			

		public override void Down()
		{
		}
	}
}
