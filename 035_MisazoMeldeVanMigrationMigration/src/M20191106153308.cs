/*
 * Adds a nullable UnitCostChangedDate column to Resource, skipping it when it already exists; Down
 * does nothing.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20191106153308)]	
	public class M20191106153308 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if(!Schema.Table("Resource").Column("UnitCostChangedDate").Exists())
			{
				Create
					.Column("UnitCostChangedDate").OnTable("Resource").AsDateTime().Nullable();
			}
		}

		public override void Down()
		{
		}
	}
}
