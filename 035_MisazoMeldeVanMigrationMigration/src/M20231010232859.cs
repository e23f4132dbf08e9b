/*
 * Renames ProjectSyncInfo's ExternalModified and InternalModified columns to DownloadModified and
 * UploadModified.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20231010232859)]
    public class M20231010232859 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // Each rename is checked on its own, so a rerun or a half-applied state renames only
            // the columns that still have their old name.
            if (Schema.Table("ProjectSyncInfo").Column("ExternalModified").Exists())
            {
                Rename.Column("ExternalModified").OnTable("ProjectSyncInfo").To("DownloadModified");
            }
            if (Schema.Table("ProjectSyncInfo").Column("InternalModified").Exists())
            {
                Rename.Column("InternalModified").OnTable("ProjectSyncInfo").To("UploadModified");
            }
        }

        public override void Down()
        {
        }
    }
}
