/*
 * Adds OriginalPrognosedQuantity to Budget and, for budgets with completed measurement, recomputes
 * the prognosis from summed MeasurementItem quantities.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20240508160000)]
public class M20240508160000 : FluentMigrator.Migration {
  public override void Up() {
    if (!Schema.Table("Budget").Column("OriginalPrognosedQuantity").Exists()) {
      Create.Column("OriginalPrognosedQuantity").OnTable("Budget").AsDecimal(24, 6).Nullable();
      // Keeps the old prognosis before it is overwritten, but only where the percent is not 100.
      Execute.Sql("UPDATE Budget SET OriginalPrognosedQuantity = PrognosedQuantity WHERE IsMeasurementCompleted = 1 AND PrognosedPercent != 100");
      // For example, Quantity 200 with items summing to 150 gives quantity 150 and percent 75,
      // while Quantity 0 gives 100; the inner join leaves budgets without items untouched.
      Execute.Sql(@"
				UPDATE b SET PrognosedQuantity = m.qty, PrognosedPercent = CASE WHEN Quantity!=0 THEN m.qty/Quantity*100 ELSE 100 END
				FROM Budget b
				INNER JOIN (SELECT BudgetId, SUM(Quantity) AS qty FROM MeasurementItem GROUP BY BudgetId) m ON m.BudgetId=b.Id
				WHERE b.IsMeasurementCompleted = 1");
    }
  }

  public override void Down() {
  }
}
