/*
 * Removes IsFromSmartDok from Project, dropping its default constraint first so the column delete
 * succeeds. It is skipped once the column is gone.
 */
using FluentMigrator;
namespace Misazo.MeldeVan.Migration.Migrations
{
	[MigrationAttribute(2021_09_22_10_02_40)]
	public class M20210922100240  : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (Schema.Table("Project").Column("IsFromSmartDok").Exists())
			{
				Delete.DefaultConstraint().OnTable("Project").OnColumn("IsFromSmartDok");
				Delete.Column("IsFromSmartDok").FromTable("Project");
			}
		}
		public override void Down()
		{
		}
	}
}
