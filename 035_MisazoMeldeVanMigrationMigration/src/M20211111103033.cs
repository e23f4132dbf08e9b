/*
 * Adds a required byte ReportFormat to DocumentTemplate. Existing rows are set to 0 while the
 * column is still nullable, and NOT NULL is applied afterwards.
 */
using FluentMigrator;
using System;
namespace Misazo.MeldeVan.Migration.Migrations
{
	[MigrationAttribute(2021_11_11_10_30_33)]
	public class M20211111103033 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (!Schema.Table("DocumentTemplate").Column("ReportFormat").Exists())
			{
				Create.Column("ReportFormat").OnTable("DocumentTemplate").AsByte().Nullable();
				Execute.Sql("UPDATE [DocumentTemplate] SET [ReportFormat] = 0");
				Alter.Table("DocumentTemplate").AlterColumn("ReportFormat").AsByte().NotNullable();
			}
		}
		public override void Down()
		{
		}
	}
}
