/*
 * Folds BudgetDescription into two new columns on Budget and then drops that table; it runs only
 * while NsQuantityRule is absent.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20190204100000)]
	public class M20190204100000 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if(!Schema.Table("Budget").Column("NsQuantityRule").Exists())
			{
				Create.Column("NsQuantityRule").OnTable("Budget").AsString(1000).Nullable();
				Create.Column("NsText").OnTable("Budget").AsString(int.MaxValue).Nullable();
				// Only non-deleted descriptions that have text or a quantity rule are copied; if a
				// budget has several, it is not defined which one's values end up on the row.
				Execute.Sql(@"
					update b set NsQuantityRule = bd.QuantityRule, b.NsText = bd.[Text]
					from BudgetDescription bd
					inner join Budget b on b.Id = bd.BudgetId
					where bd.IsDeleted=0 and (bd.[Text] is not null or bd.QuantityRule is not null)");
				// Soft-deleted and empty descriptions are lost when the table is dropped.
				Delete.Table("BudgetDescription");
			}
		}

		public override void Down()
		{
		}
	}
}
