/*
 * Widens BudgetMeasurementItem.Notes and adds a nullable Guid SourceID to that table if missing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20160416212604)]
    public class M20160416212604 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // Unlike the guarded step below, this Alter needs Notes to exist already, or the
            // migration fails.
            Alter.Column("Notes").OnTable("BudgetMeasurementItem").AsString(int.MaxValue).Nullable();

            if (!Schema.Table("BudgetMeasurementItem").Column("SourceID").Exists())
                Create.Column("SourceID").OnTable("BudgetMeasurementItem").AsGuid().Nullable();
        }

        public override void Down()
        {

        }
    }
}
