/*
 * Creates the ResourceSpreadsheetMapping table, which holds a template name and its map text,
 * unless the table already exists.
 */
using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20150407112840)]
    public class M20150407112840 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("ResourceSpreadsheetMapping").Exists())
            {
                // The guid primary key has no database default, so every insert must supply ID
                // itself.
                Create.Table("ResourceSpreadsheetMapping")
                    .WithColumn("ID").AsGuid().PrimaryKey()
                    .WithColumn("TemplateName").AsString(100).NotNullable()
                    .WithColumn("Map").AsString(Int32.MaxValue).Nullable()
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                    .WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                    .WithColumn("ModifiedBy").AsGuid().Nullable();
            }
        }

        public override void Down()
        {
        }
    }
}
