/*
 * Drops Etag from ProjectSyncMetadata and SyncInvoiceNumber from BudgetMeasurementItem, and
 * renames MeasurementObject.Description to Name.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20200729152100, TransactionBehavior.None)]
    public class M20200729152100 : FluentMigrator.Migration
    {
        public override void Up()
        {
			// Each change has its own existence check, so a partly applied run can be repeated and
			// only the missing steps take effect.
			if (Schema.Table("ProjectSyncMetadata").Column("Etag").Exists())
			{
				Delete.Column("Etag").FromTable("ProjectSyncMetadata");
			}

			if (Schema.Table("BudgetMeasurementItem").Column("SyncInvoiceNumber").Exists())
			{
				Delete.Column("SyncInvoiceNumber").FromTable("BudgetMeasurementItem");
			}

			if (Schema.Table("MeasurementObject").Column("Description").Exists())
			{
				Rename.Column("Description").OnTable("MeasurementObject").To("Name");
			}
		}

        public override void Down()
        {
        }
    }
}
