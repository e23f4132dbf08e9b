/*
 * Removes nine columns, five from ProductionPlan and four from ProductionPlanItem. Each removal
 * has its own existence check, so Up succeeds even where some of them are already gone.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20140922113123)]
    public class M20140922113123 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // Each Exists call queries the live schema while Up builds its expressions, so a
            // column that is absent is skipped rather than making the drop fail.
            if (Schema.Table("ProductionPlan").Column("CompletedPercent").Exists())
                Delete.Column("CompletedPercent").FromTable("ProductionPlan");

            if (Schema.Table("ProductionPlan").Column("CorrectedPostCost").Exists())
                Delete.Column("CorrectedPostCost").FromTable("ProductionPlan");

            if (Schema.Table("ProductionPlan").Column("CompletedCost").Exists())
                Delete.Column("CompletedCost").FromTable("ProductionPlan");

            if (Schema.Table("ProductionPlan").Column("RemainedCost").Exists())
                Delete.Column("RemainedCost").FromTable("ProductionPlan");

            if (Schema.Table("ProductionPlan").Column("PostCost").Exists())
                Delete.Column("PostCost").FromTable("ProductionPlan");

            if (Schema.Table("ProductionPlanItem").Column("CorrectedTaskQuantity").Exists())
                Delete.Column("CorrectedTaskQuantity").FromTable("ProductionPlanItem");

            if (Schema.Table("ProductionPlanItem").Column("TaskQuantity").Exists())
                Delete.Column("TaskQuantity").FromTable("ProductionPlanItem");

            if (Schema.Table("ProductionPlanItem").Column("CompletedTaskQuantity").Exists())
                Delete.Column("CompletedTaskQuantity").FromTable("ProductionPlanItem");

            // CompletedPercent is dropped from both tables under separate checks, because the
            // column can be present in one table and missing from the other.
            if (Schema.Table("ProductionPlanItem").Column("CompletedPercent").Exists())
                Delete.Column("CompletedPercent").FromTable("ProductionPlanItem");
        }

        public override void Down()
        {
        }
    }
}
