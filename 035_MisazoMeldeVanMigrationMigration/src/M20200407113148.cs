/*
 * Adds an unbounded nullable string column GeoJsonBoundary to Project when missing; nothing here
 * checks its content.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20200407113148)]	
	public class M20200407113148 : FluentMigrator.Migration
	{
		public override void Up()
		{
            if (!Schema.Table("Project").Column("GeoJsonBoundary").Exists())
            {
                Create.Column("GeoJsonBoundary").OnTable("Project").AsString(int.MaxValue).Nullable();
            }
        }

		public override void Down()
		{
		}
	}
}
