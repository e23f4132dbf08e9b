/*
 * Drops SmartDokSettings if it exists. The existence check means a second run does nothing instead
 * of failing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20180522151400)]
    public class M20180522151400 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("SmartDokSettings").Exists())
                Delete.Table("SmartDokSettings");
        }

        public override void Down()
        {
        }
    }
}
