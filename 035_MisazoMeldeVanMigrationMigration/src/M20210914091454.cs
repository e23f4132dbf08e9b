/*
 * Drops the IsInSmartDok flag from Timework and adds an optional SmartDokProjectName string of up
 * to 1000 characters to Project. Each change has its own guard.
 */
using FluentMigrator;
using System;
namespace Misazo.MeldeVan.Migration.Migrations
{
	[MigrationAttribute(2021_09_14_09_14_54)]
	public class M20210914091454 : FluentMigrator.Migration
	{
		public override void Up()
		{

			if (Schema.Table("Timework").Column("IsInSmartDok").Exists())
			{
				// The default constraint has to go before the column can be dropped.
				Delete.DefaultConstraint().OnTable("Timework").OnColumn("IsInSmartDok");
				Delete.Column("IsInSmartDok").FromTable("Timework");
			}

			if (!Schema.Table("Project").Column("SmartDokProjectName").Exists())
			{
				Create.Column("SmartDokProjectName").OnTable("Project").AsString(1000).Nullable();
			}
		}
		public override void Down()
		{
		}
	}
}
