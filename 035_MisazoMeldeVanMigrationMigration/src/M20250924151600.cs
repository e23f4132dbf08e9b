/*
 * Adds a required boolean IsActive column to CostGroup by creating it nullable, setting all
 * existing rows to 1 so they stay active, then making it NOT NULL.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	/// <summary>
	/// Created by Misazo.MeldeVan.MigrationCodeGenerator on 24.09.2025 15:16:00 +02:00
	/// </summary>
	[Migration(20250924151600)]
	public class M20250924151600 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// The guard makes a repeat run skip all three steps.
			if (!Schema.Table("CostGroup").Column("IsActive").Exists())
			{
				//ДОБАВЛЕНИЕ ПОЛЯ

				Create.Column("IsActive").OnTable("CostGroup")
					.AsBoolean().Nullable();

				//ОБНОВЛЕНИЕ ЗАПИСЕЙ

				Execute.Sql("update [CostGroup] set IsActive = 1");

				//ИЗМЕНЕНИЕ ПОЛЯ

				Alter.Table("CostGroup")
					.AlterColumn("IsActive").AsBoolean().NotNullable();
			}
		}

		public override void Down()
		{
		}
	}
}
