/*
 * Adds nullable 24-character ID columns to Timework and Machine; only the Timework column is
 * checked, so both are assumed to be created together.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20240529111000)]
public class M20240529111000 : FluentMigrator.Migration {
  public override void Up() {
    if (!Schema.Table("Timework").Column("DitioId").Exists()) {
      Create.Column("DitioId").OnTable("Timework").AsString(24).Nullable();
      Create.Column("DitioResourceId").OnTable("Machine").AsString(24).Nullable();
    }
  }

  public override void Down() {
  }
}
