/*
 * Adds a NOT NULL boolean DbVersionMismatch in three steps: create it as nullable, set every
 * existing row to 0, then tighten it to NOT NULL.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20240416142600)]
public class M20240416142600 : FluentMigrator.Migration {
  public override void Up() {
    if (!Schema.Table("ServiceBusSettings").Column("DbVersionMismatch").Exists()) {
      Create.Column("DbVersionMismatch").OnTable("ServiceBusSettings").AsBoolean().Nullable();

      // Without this backfill the NOT NULL change below would fail on existing rows.
      Execute.Sql("UPDATE [ServiceBusSettings] SET [DbVersionMismatch] = 0");

      Alter.Table("ServiceBusSettings").AlterColumn("DbVersionMismatch").AsBoolean().NotNullable();
    }
  }

  public override void Down() {
  }
}
