/*
 * Deletes the BudgetDescriptionIndex rows of every budget whose WorkCodeStandardID is one of three
 * fixed GUIDs.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20140114095201)]
    public class M20140114095201 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // The join only selects which index rows to remove; the Budget rows themselves are
            // left untouched.
            Execute.Sql("DELETE bdi FROM [BudgetDescriptionIndex] bdi INNER JOIN [Budget] b ON  b.[ID] = bdi.[BudgetID] WHERE b.[WorkCodeStandardID] IN ('00000000-0000-0000-0000-000000000002', '00000000-0000-0000-0000-000000000003', '00000000-0000-0000-0000-000000000011')");
        }

        public override void Down()
        {
        }
    }
}
