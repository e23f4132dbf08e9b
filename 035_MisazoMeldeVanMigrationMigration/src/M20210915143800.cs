/*
 * Links Tender to Addition with a nullable AdditionId column and a foreign key to Addition.Id.
 */
using FluentMigrator;
using System;
using System.Data;
#pragma warning disable IDE1006 // Naming Styles

namespace Misazo.MeldeVan.Migration.Migrations
{
	[MigrationAttribute(2021_09_15_14_38_00)]
	public class M20210915143800 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (!Schema.Table("Tender").Column("AdditionId").Exists())
			{
				Create.Column("AdditionId").OnTable("Tender").AsGuid().Nullable();
				// Rule.None means deleting or re-keying an Addition that a Tender still references
				// is refused, not cascaded.
				Create.ForeignKey().FromTable("Tender").ForeignColumn("AdditionId").ToTable("Addition").PrimaryColumn("Id").OnDeleteOrUpdate(Rule.None);
			}
		}
		public override void Down()
		{
		}
	}
}
