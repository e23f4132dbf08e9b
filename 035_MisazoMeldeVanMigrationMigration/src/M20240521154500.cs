/*
 * Maps MeasurementStatus 1 and 5 to 6 in DefaultProjectSettings and Project; other values stay as
 * they are, so running it again changes nothing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20240521154500)]
public class M20240521154500 : FluentMigrator.Migration {
  public override void Up() {
    Execute.Sql("UPDATE DefaultProjectSettings SET MeasurementStatus = 6 WHERE MeasurementStatus = 1 OR MeasurementStatus = 5");
    Execute.Sql("UPDATE Project SET MeasurementStatus = 6 WHERE MeasurementStatus = 1 OR MeasurementStatus = 5");
  }

  public override void Down() {
  }
}
