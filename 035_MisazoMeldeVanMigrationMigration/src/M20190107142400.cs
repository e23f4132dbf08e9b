/*
 * Sets a fixed ResourceName on every Calculation row with resource id ...003, soft-deleted rows
 * included.
 */
using FluentMigrator;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20190107142400)]
	public class M20190107142400 : FluentMigrator.Migration
	{
		public override void Up()
		{
			Execute.Sql(@"update Calculation set ResourceName='Direktepriset' where ResourceId='00000000-0000-0000-0000-000000000003'");
		}

		public override void Down()
		{
		}
	}
}
