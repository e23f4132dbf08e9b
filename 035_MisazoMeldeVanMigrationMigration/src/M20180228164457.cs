/*
 * Adds a required PreventSyncing flag to Project, with existing rows getting the false default.
 * The existence check makes a rerun do nothing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20180228164457)]
    public class M20180228164457 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("Project").Column("PreventSyncing").Exists() == false)
            {
                Create.Column("PreventSyncing").OnTable("Project").AsBoolean().NotNullable().WithDefaultValue(false);
            }
        }

        public override void Down()
        {

        }
    }
}
