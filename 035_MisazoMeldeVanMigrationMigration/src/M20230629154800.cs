/*
 * Moves PriceInfoQuantities from BudgetXml onto Budget by adding the column, copying the values
 * and then dropping the source column.
 */
using FluentMigrator;
using System.Linq;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20230629154800)]
public class M20230629154800 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (!Schema.Table("Budget").Column("PriceInfoQuantities").Exists())
		{
			Create.Column("PriceInfoQuantities").OnTable("Budget").AsString(int.MaxValue).Nullable();
			// Budgets with no matching non-deleted BudgetXml value that is non-null keep null.
			Execute.Sql(@"
					update b set PriceInfoQuantities=x.PriceInfoQuantities
					from BudgetXml x
					inner join Budget b on b.Id=x.BudgetId
					where x.IsDeleted=0 and x.PriceInfoQuantities is not null");
			Delete.Column("PriceInfoQuantities").FromTable("BudgetXml");
		}
	}

	public override void Down()
	{

	}
}
