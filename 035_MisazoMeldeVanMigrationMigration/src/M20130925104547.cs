/*
 * Changes tbl_Addition.Name to a nullable string of at most 150 characters. The alter fails if a
 * stored name is longer than 150.
 */
using System;

using FluentMigrator;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Migration.Migrations; 
namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20130925104547)]
	public class M20130925104547: FluentMigrator.Migration
	{
		public override void Up()
		{
            Alter.Table("tbl_Addition")
                .AlterColumn("Name")
                .AsString(150)
                .Nullable();
        }

		public override void Down()
		{
		}
	}
}
