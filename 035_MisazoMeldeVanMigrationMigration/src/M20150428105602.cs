/*
 * Removes RowVersion from both link tables and rebuilds Created and Modified with a current-UTC
 * default. Because the new columns are non-nullable, the default also fills existing rows.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration (20150428105602)]
	public class M20150428105602 : FluentMigrator.Migration
	{
		public override void Up()
		{
		    if (this.Schema.Table("BudgetCorrectionSplitRelationDocument").Column("RowVersion").Exists())
		    {
		        Delete.Column("RowVersion").FromTable("BudgetCorrectionSplitRelationDocument");
		    }

		    if (this.Schema.Table("BudgetCorrectionSplitRelationPicture").Column("RowVersion").Exists())
		    {
		        Delete.Column("RowVersion").FromTable("BudgetCorrectionSplitRelationPicture");
		    }

            // These drops have no existence check, so they need the columns the earlier migration
            // created. Dropping and re-adding discards the stored timestamps.
            Delete.Column("Created").FromTable("BudgetCorrectionSplitRelationDocument");
            Delete.Column("Modified").FromTable("BudgetCorrectionSplitRelationDocument");
            Delete.Column("Created").FromTable("BudgetCorrectionSplitRelationPicture");
            Delete.Column("Modified").FromTable("BudgetCorrectionSplitRelationPicture");

            // Existing rows get the UTC time at which this statement runs, not their real creation
            // time.
            Create.Column("Created").OnTable("BudgetCorrectionSplitRelationDocument").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime);
            Create.Column("Created").OnTable("BudgetCorrectionSplitRelationPicture").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime);
            Create.Column("Modified").OnTable("BudgetCorrectionSplitRelationDocument").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime);
            Create.Column("Modified").OnTable("BudgetCorrectionSplitRelationPicture").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime);
        }
		
		public override void Down()
		{
		}
	}
}
