/*
 * Gives the document and picture tables of BudgetMeasurementItem a nullable Url column of up to
 * 2083 characters each, skipping a table that already has one.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20160418141942)]
    public class M20160418141942 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("BudgetMeasurementItemDocument").Column("Url").Exists())
                Create.Column("Url").OnTable("BudgetMeasurementItemDocument").AsString(2083).Nullable();

            if (!Schema.Table("BudgetMeasurementItemPicture").Column("Url").Exists())
                Create.Column("Url").OnTable("BudgetMeasurementItemPicture").AsString(2083).Nullable();
        }

        public override void Down()
        {

        }
    }
}
