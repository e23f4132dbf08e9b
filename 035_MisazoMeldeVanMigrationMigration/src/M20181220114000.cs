/*
 * Cleans up Calculation rows linked to three fixed resource ids, in two ordered statements.
 */
using FluentMigrator;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20181220114000)]
	public class M20181220114000 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// Zero-quantity rows for resource ...002 are soft-deleted first, so they no longer
			// count in the next statement's join.
			Execute.Sql(@"
				update Calculation set IsDeleted=1
				where ResourceId = '00000000-0000-0000-0000-000000000002' and ResourceQuantity = 0");

			// Rows for ...001 move to ...003 only in budgets that have no live ...002 row; the
			// left join leaves cc.Id null in exactly that case.
			Execute.Sql(@"
				update c set ResourceId = '00000000-0000-0000-0000-000000000003'
				from Calculation c
				left join Calculation cc on cc.BudgetId = c.BudgetId and cc.ResourceId = '00000000-0000-0000-0000-000000000002' and cc.IsDeleted=0
				where c.ResourceId = '00000000-0000-0000-0000-000000000001' and cc.Id is null");
		}

		public override void Down()
		{
		}
	}
}
