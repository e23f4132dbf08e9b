/*
 * Drops Project's PeriodLength and Period columns, each under its own existence check so either
 * may already be missing. Only PeriodLength has a default constraint removed before its column.
 */
using FluentMigrator;
namespace Misazo.MeldeVan.Migration.Migrations
{
	[MigrationAttribute(2021_10_06_10_53_51)]
	public class M20211006105351 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (Schema.Table("Project").Column("PeriodLength").Exists())
			{
				Delete.DefaultConstraint().OnTable("Project").OnColumn("PeriodLength");
				Delete.Column("PeriodLength").FromTable("Project");
			}

			if (Schema.Table("Project").Column("Period").Exists())
			{
				Delete.Column("Period").FromTable("Project");
			}
		}
		public override void Down()
		{
		}
	}
}
