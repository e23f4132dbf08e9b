/*
 * Remaps MeasurementStatus 4 to 6 in Project and DefaultProjectSettings; other values stay as they
 * are, so a rerun changes nothing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20240417143600)]
public class M20240417143600 : FluentMigrator.Migration {
  public override void Up() {
    Execute.Sql("UPDATE [Project] SET [MeasurementStatus] = 6 WHERE [MeasurementStatus] = 4");
    Execute.Sql("UPDATE [DefaultProjectSettings] SET [MeasurementStatus] = 6 WHERE [MeasurementStatus] = 4");
  }

  public override void Down() {
  }
}
