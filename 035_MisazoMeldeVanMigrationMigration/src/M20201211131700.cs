/*
 * Removes an export flag column from DefaultProjectSettings when it is present. Its default
 * constraint is dropped first, because SQL Server will not drop a column that still has one.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20201211131700L)]
    public class M20201211131700 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if(Schema.Table("DefaultProjectSettings").Column("ExportToSmartDok").Exists())
            {
                Delete.DefaultConstraint().OnTable("DefaultProjectSettings").OnColumn("ExportToSmartDok");
                Delete.Column("ExportToSmartDok").FromTable("DefaultProjectSettings");
            }
        }

        public override void Down()
        {
        }
    }
}
