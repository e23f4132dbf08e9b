/*
 * Copies prognosed quantity and percent from Prognose into two new nullable Budget columns, and
 * then drops Prognose. It runs only while Prognose exists.
 */
using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20180419163000)]
public class M20180419163000 : FluentMigrator.Migration
{
	public override void Up()
	{
		// merge prognose upside to budget
		if (Schema.Table("Prognose").Exists())
		{
			Create.Column("PrognosedQuantity").OnTable("Budget").AsDecimal(24, 6).Nullable();
			Create.Column("PrognosedPercent").OnTable("Budget").AsDecimal(24, 6).Nullable();
			// Only pairs where both sides are not deleted are copied. All other budgets keep null
			// in the new columns.
			Execute.Sql(@"update b set PrognosedQuantity=p.PrognosedQuantity, PrognosedPercent=p.PrognosedPercent
					from Prognose p
					inner join Budget b on b.Id = p.BudgetId
					where p.IsDeleted = 0 and b.IsDeleted = 0");

			Delete.Table("Prognose");
		}
	}

	public override void Down()
	{
	}
}
