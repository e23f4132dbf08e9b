/*
 * Replaces Project's ProjectLeaderWorkerId link to Worker with a nullable free-text
 * ProjectLeaderName of up to 1000 characters. The foreign key is dropped before the column because
 * the column can't be removed while the key still uses it.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	/// <summary>
	/// Created by Misazo.MeldeVan.MigrationCodeGenerator on 28.04.2025 11:09:05 +02:00
	/// </summary>
	[Migration(20250428110900)]
	public class M20250428110900 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (Schema.Table("Project").Column("ProjectLeaderWorkerId").Exists())
			{
				// УДАЛЕНИЕ ВНЕШНЕГО КЛЮЧА

				Delete.ForeignKey("FK_Project_ProjectLeaderWorkerId_Worker_Id").OnTable("Project");

				// УДАЛЕНИЕ ПОЛЯ

				Delete.Column("ProjectLeaderWorkerId").FromTable("Project");
			}

			// Each step has its own guard, so a partly applied run finishes the rest.
			if (!Schema.Table("Project").Column("ProjectLeaderName").Exists())
			{
				//ДОБАВЛЕНИЕ ПОЛЯ

				Create.Column("ProjectLeaderName").OnTable("Project")
					.AsString(1000).Nullable();
			}
		}

		public override void Down()
		{
		}
	}
}
