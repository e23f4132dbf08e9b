/*
 * Adds an optional MasterProjectId to ProjectSyncInfo and a named foreign key to Project.Id.
 * Existing rows get null, so no backfill is needed before the key is created.
 */
using System.Data;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	/// <summary>
	/// Created by Misazo.MeldeVan.MigrationCodeGenerator on 25.10.2025 19:40:39 +02:00
	/// </summary>
	[Migration(20251025194039)]
	public class M20251025194039 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// The foreign key is created inside the same guard, so it is added only together with
			// the column.
			if (!Schema.Table("ProjectSyncInfo").Column("MasterProjectId").Exists())
			{
				//ДОБАВЛЕНИЕ ПОЛЯ

				Alter.Table("ProjectSyncInfo")
					.AddColumn("MasterProjectId").AsGuid().Nullable();

				// СОЗДАНИЕ ВНЕШНИХ КЛЮЧЕЙ

				Create.ForeignKey("FK_ProjectSyncInfo_MasterProjectId_Project_Id")
					.FromTable("ProjectSyncInfo").ForeignColumn("MasterProjectId")
					.ToTable("Project").PrimaryColumn("Id")
					.OnDeleteOrUpdate(Rule.None);
			}
		}

		public override void Down()
		{
		}
	}
}
