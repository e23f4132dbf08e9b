/*
 * Adds a required boolean ExportToDitio column to Addition in three steps: create it nullable, set
 * every existing row to 0, then make it NOT NULL, so the constraint never meets a null.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	/// <summary>
	/// Created by Misazo.MeldeVan.MigrationCodeGenerator on 13.01.2025 15:47:52 +01:00
	/// </summary>
	[Migration(20250113154700)]
	public class M20250113154700 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// The existence guard lets Up run again on a database that already has the column,
			// skipping all three steps.
			if (!Schema.Table("Addition").Column("ExportToDitio").Exists())
			{
				//ДОБАВЛЕНИЕ ПОЛЯ

				Create.Column("ExportToDitio").OnTable("Addition")
					.AsBoolean().Nullable();

				//ОБНОВЛЕНИЕ ЗАПИСЕЙ

				Execute.Sql("UPDATE [Addition] SET [ExportToDitio] = 0");

				//ИЗМЕНЕНИЕ ПОЛЯ

				Alter.Table("Addition")
					.AlterColumn("ExportToDitio").AsBoolean().NotNullable();
			}
		}

		public override void Down()
		{
		}
	}
}
