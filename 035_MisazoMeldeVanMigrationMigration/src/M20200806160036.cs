/*
 * Adds a required GeminiConnected flag to Budget that defaults to false, and sets it for budgets
 * that have stored sync metadata.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20200806160036, TransactionBehavior.None)]
    public class M20200806160036 : FluentMigrator.Migration
    {
        public override void Up()
        {
			if (!Schema.Table("Budget").Column("GeminiConnected").Exists())
			{
				Create.Column("GeminiConnected").OnTable("Budget").AsBoolean().NotNullable().WithDefaultValue(false);

				// This runs only in the pass that creates the column. A budget becomes connected
				// when any of its BudgetSyncMetadata rows has non-null Metadata, and otherwise it
				// stays false.
				Execute.Sql(@"
                    UPDATE
                        b
                    SET
                        b.[GeminiConnected] = 1
                    FROM
                        [Budget] AS b
                        INNER JOIN [BudgetSyncMetadata] AS bsm ON bsm.[BudgetId] = b.[Id]
                    WHERE
                        bsm.[Metadata] IS NOT NULL");
			}
		}

        public override void Down()
        {
        }
    }
}
