/*
 * Adds a nullable 24-character project ID column to Project only when it is missing; existing rows
 * get null.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20240527140235)]
public class M20240527140235 : FluentMigrator.Migration {
  public override void Up() {
    if (!Schema.Table("Project").Column("DitioProjectId").Exists()) {
      Create.Column("DitioProjectId").OnTable("Project").AsString(24).Nullable();
    }
  }

  public override void Down() {
  }
}
