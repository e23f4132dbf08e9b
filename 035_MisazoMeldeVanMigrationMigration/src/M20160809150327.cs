/*
 * Adds a PostsGeminiConnected flag to Project that defaults to false. It then sets the flag to
 * true for projects that have a budget whose sync metadata holds a 2xx status code.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(201608091503_27)]
    public class M20160809150327 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("Project").Column("PostsGeminiConnected").Exists())
            {
                Create.Column("PostsGeminiConnected").OnTable("Project")
                  .AsBoolean().NotNullable().WithDefaultValue(false);

                // The backfill is inside the column guard, so it runs only when the column is
                // created. For example, a StatusCode of 201 marks the project, while 404 or NULL
                // leaves it false.
                Execute.Sql(@"
                UPDATE p
                SET 
	                p.[PostsGeminiConnected] = 1
                FROM [Project] AS p
	                INNER JOIN [Budget] AS b ON p.[ID] = b.[ProjectID]
	                INNER JOIN [BudgetSyncMetadata] AS bsm ON b.[ID] = bsm.[BudgetID]
                WHERE 
	                bsm.[StatusCode] >= 200 AND bsm.[StatusCode] <= 299");
            }
        }

        public override void Down()
        {
        }
    }
}
