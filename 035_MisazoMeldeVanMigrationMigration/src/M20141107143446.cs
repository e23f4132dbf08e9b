/*
 * Renames OrderSync.OrderID to ProjectID only while the old column still exists, so a second run
 * does nothing. Down is empty.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20141107143446)]
    public class M20141107143446 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("OrderSync").Column("OrderID").Exists()) {
                Rename.Column("OrderID").OnTable("OrderSync").To("ProjectID");
            }
        }


        public override void Down()
        {
        }
    }
}
