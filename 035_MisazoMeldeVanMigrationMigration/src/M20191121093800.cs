/*
 * Adds nullable 50-character ProductionCode columns to Resource and ResourceGroup. The existence
 * check looks only at Resource, so both columns are created together.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20191121093800)]	
	public class M20191121093800 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if(!Schema.Table("Resource").Column("ProductionCode").Exists())
			{
                Create.Column("ProductionCode").OnTable("Resource").AsString(50).Nullable();
                Create.Column("ProductionCode").OnTable("ResourceGroup").AsString(50).Nullable();
			}
		}

		public override void Down()
		{
		}
	}
}
