/*
 * Adds a nullable, unbounded Description text column to BudgetCorrectionPicture.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20150302093534)]
    public class M20150302093534 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // The existence check turns this step into a no-op on databases that already have the
            // column, instead of failing with a duplicate column.
            if (!Schema.Table("BudgetCorrectionPicture").Column("Description").Exists())
            {
                Alter.Table("BudgetCorrectionPicture").AddColumn("Description").AsString(int.MaxValue).Nullable();
            }
        }

        public override void Down()
        {
        }
    }
}
