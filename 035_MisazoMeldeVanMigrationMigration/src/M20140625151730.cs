/*
 * Registers migration version 20140625151730 while leaving the schema unchanged in both
 * directions.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

/// <summary>
/// Migration script within 4.8.2.5
/// </summary>
[Migration(20140625151730L)]
public class M20140625151730 : FluentMigrator.Migration
{
    public override void Up()
    {
    }

    public override void Down()
    {
    }
}
