/*
 * Makes WorkCodeVariable.Name a nullable string of at most 100 characters, unconditionally, with
 * no existence check.
 */
using FluentMigrator;
using System;
namespace Misazo.MeldeVan.Migration.Migrations
{
	[MigrationAttribute(2021_11_03_11_07_00)]
	public class M20211103110700 : FluentMigrator.Migration
	{
		public override void Up()
		{
			Alter.Table("WorkCodeVariable").AlterColumn("Name").AsString(100).Nullable();
		}
		public override void Down()
		{
		}
	}
}
