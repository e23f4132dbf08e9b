/*
 * Renames ServiceBusSettings to ServiceBusInfo when the old name exists; otherwise nothing
 * happens, so a rerun does not fail.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20240508110300)]
public class M20240508110300 : FluentMigrator.Migration {
  public override void Up() {
    if (Schema.Table("ServiceBusSettings").Exists()) {
      Rename.Table("ServiceBusSettings").To("ServiceBusInfo");
    }
  }

  public override void Down() {
  }
}
