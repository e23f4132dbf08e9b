/*
 * Turns Project.ProjectPriority into a required boolean, mapping 4 to 0 and every other value to
 * 1.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [FluentMigrator.Migration(20231020141500)]
    public class M20231020141500: FluentMigrator.Migration
    {
        public override void Up()
        {
            // The order matters: if the second update ran first, the new 0 values would not equal
            // 4 and this update would then turn them into 1.
            Execute.Sql("update Project set ProjectPriority=1 where ProjectPriority!=4");
            Execute.Sql("update Project set ProjectPriority=0 where ProjectPriority=4");
            Alter.Table("Project").AlterColumn("ProjectPriority").AsBoolean().NotNullable();
        }

        public override void Down()
        {
        }
    }
}
