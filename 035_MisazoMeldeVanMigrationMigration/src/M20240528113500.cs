/*
 * Adds nullable 24-character task ID columns to Project and Addition; only Project's column is
 * checked, so both are assumed to be created together.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20240528113500)]
public class M20240528113500 : FluentMigrator.Migration {
  public override void Up() {
    if (!Schema.Table("Project").Column("DitioParentTaskId").Exists()) {
      Create.Column("DitioParentTaskId").OnTable("Project").AsString(24).Nullable();
      Create.Column("DitioTaskId").OnTable("Addition").AsString(24).Nullable();
    }
  }

  public override void Down() {
  }
}
