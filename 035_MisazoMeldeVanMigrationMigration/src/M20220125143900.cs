/*
 * Adds indexes on the AdditionId and ProjectId columns of Budget.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// Added missing indexes on Budget table.
    /// </summary>
    [Migration(20220125143900, TransactionBehavior.Default)]
    public class M20220125143900 : FluentMigrator.Migration
    {
        /// <inheritdoc />
        public override void Up()
        {
            // Only the AdditionId index is checked. The unnamed Create.Index calls get generated
            // names of the form IX_Budget_<column>, and that is the name this check looks for.
            if (!Schema.Table("Budget").Index("IX_Budget_AdditionId").Exists())
            {
                Create.Index().OnTable("Budget").OnColumn("AdditionId");
                Create.Index().OnTable("Budget").OnColumn("ProjectId");
            }
        }

        /// <inheritdoc />
        public override void Down()
        {
        }
    }
}
