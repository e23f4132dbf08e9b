/*
 * Adds a required IsActive flag to both tbl_ResourceGroup and tbl_Resource. Each table is checked
 * on its own, so an existing column in one does not stop the other from being added.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20130425134336)]
    public class M20130425134336 : FluentMigrator.Migration
    {
        public override void Up() {
            if (!Schema.Table("tbl_ResourceGroup").Column("IsActive").Exists())
            {
                // The default of 1 (true) fills the existing rows, so every stored group and
                // resource starts out active.
                Alter.Table("tbl_ResourceGroup")
                        .AddColumn("IsActive").AsBoolean().NotNullable().WithDefaultValue(1);
            }

            if (!Schema.Table("tbl_Resource").Column("IsActive").Exists()) {
                Alter.Table("tbl_Resource")
                        .AddColumn("IsActive").AsBoolean().NotNullable().WithDefaultValue(1);
            }
        }

        public override void Down() { }
    }
}
