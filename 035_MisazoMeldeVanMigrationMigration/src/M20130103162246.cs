/*
 * Adds a non-null ExportToSmartDok flag to tbl_Addition and tbl_DefaultProjectSettings, each only
 * if missing. The default false fills existing rows, which a NOT NULL column needs when added to a
 * populated table.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20130103162246L)]
public class M20130103162246 : FluentMigrator.Migration
{
    public override void Up()
    {
        if (!Schema.Table("tbl_Addition").Column("ExportToSmartDok").Exists())
        {
            Alter.Table("tbl_Addition").AddColumn("ExportToSmartDok").AsBoolean().NotNullable().WithDefaultValue(false);
        }

        if (!Schema.Table("tbl_DefaultProjectSettings").Column("ExportToSmartDok").Exists())
        {
            Alter.Table("tbl_DefaultProjectSettings").AddColumn("ExportToSmartDok").AsBoolean().NotNullable().WithDefaultValue(false);
        }
    }

    public override void Down()
    {
    }
}
