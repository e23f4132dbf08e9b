/*
 * Adds a nullable unbounded string column UserDefinedFields to Addition when missing; Down does
 * nothing.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20200114170029)]	
	public class M20200114170029 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if(!Schema.Table("Addition").Column("UserDefinedFields").Exists())
			{
				Create.Column("UserDefinedFields").OnTable("Addition").AsString(int.MaxValue).Nullable();
			}
		}

		public override void Down()
		{
		}
	}
}
