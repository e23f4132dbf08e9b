/*
 * Seeds one Direct cost resource row if its id is not present yet, so the insert is skipped on
 * databases that already have it.
 */
using FluentMigrator;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20181213083800)]
	public class M20181213083800 : FluentMigrator.Migration
	{
		public override void Up()
		{
			#region SQL
			// The id, the unit name and the group id come from domain constants interpolated into
			// the SQL; VatRate 25, UnitCost 1 and ResourceType 0 are fixed values.
			Execute.Sql($@"
				if not exists (select 1 from [Resource] where Id='{Resource.DirectCostId}')
				begin
					insert into [Resource] (Id,Name,VatRate,UnitName,UnitCost,ResourceGroupId,ResourceType)
					values ('{Resource.DirectCostId}','Direct cost',25,'{Unit.KrName}',1,'{ResourceGroup.DirectCostResourceGroupId}',0)
				end");
			#endregion
		}

		public override void Down()
		{
		}
	}
}
