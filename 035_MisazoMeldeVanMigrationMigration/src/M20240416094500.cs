/*
 * Fills null prognosis values on Budget, then makes both columns NOT NULL decimal(24,6).
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20240416094500)]
public class M20240416094500 : FluentMigrator.Migration {
  public override void Up() {
    // This must run before the ALTERs, because any remaining null would make them fail; a row
    // missing either value gets 100 and Quantity for both.
    Execute.Sql("UPDATE [Budget] SET [PrognosedPercent] = 100, [PrognosedQuantity] = [Quantity] WHERE [PrognosedPercent] is null OR [PrognosedQuantity] is null");

    Alter.Table("Budget").AlterColumn("PrognosedPercent").AsDecimal(24, 6).NotNullable();
    Alter.Table("Budget").AlterColumn("PrognosedQuantity").AsDecimal(24, 6).NotNullable();
  }

  public override void Down() {
  }
}
