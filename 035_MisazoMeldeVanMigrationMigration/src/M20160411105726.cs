/*
 * Adds nullable SourceID columns to the picture and document tables of BudgetMeasurementItem and a
 * Description to its documents, each only if missing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20160411105726)]
    public class M20160411105726 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // SourceID here holds text of up to 32 characters, not the Guid used for SourceID on
            // MeasurementObject and BudgetMeasurementItem.
            if (!Schema.Table("BudgetMeasurementItemPicture").Column("SourceID").Exists())
                Create.Column("SourceID").OnTable("BudgetMeasurementItemPicture").AsString(32).Nullable();

            if (!Schema.Table("BudgetMeasurementItemDocument").Column("SourceID").Exists())
                Create.Column("SourceID").OnTable("BudgetMeasurementItemDocument").AsString(32).Nullable();

            if (!Schema.Table("BudgetMeasurementItemDocument").Column("Description").Exists())
                Create.Column("Description").OnTable("BudgetMeasurementItemDocument").AsString(int.MaxValue).Nullable();
        }

        public override void Down()
        {

        }
    }
}
