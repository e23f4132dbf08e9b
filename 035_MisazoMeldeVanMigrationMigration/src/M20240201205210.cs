/*
 * Adds a nullable, maximum-length Conflict text column to TrashedPost, but only when the column
 * does not already exist there.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20240201205210)]
public class M20240201205210 : FluentMigrator.Migration
{
    public override void Up()
    {
        if (!Schema.Table("TrashedPost").Column("Conflict").Exists())
        {
            Create.Column("Conflict").OnTable("TrashedPost")
                .AsString(int.MaxValue).Nullable();
        }
    }

    public override void Down() { }
}
