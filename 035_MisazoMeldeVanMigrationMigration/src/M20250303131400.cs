/*
 * Adds a required boolean IsActive column to Budget by creating it nullable, setting all existing
 * rows to 1 so they count as active, then making it NOT NULL.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	/// <summary>
	/// Created by Misazo.MeldeVan.MigrationCodeGenerator on 03.03.2025 13:14:43 +01:00
	/// </summary>
	[Migration(20250303131400)]
	public class M20250303131400 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// Guarded by the column's existence, so a repeat run changes nothing.
			if (!Schema.Table("Budget").Column("IsActive").Exists())
			{
				//ДОБАВЛЕНИЕ ПОЛЯ

				Create.Column("IsActive").OnTable("Budget")
					.AsBoolean().Nullable();

				//ОБНОВЛЕНИЕ ЗАПИСЕЙ

				Execute.Sql("UPDATE [Budget] SET [IsActive] = 1");

				//ИЗМЕНЕНИЕ ПОЛЯ

				Alter.Table("Budget")
					.AlterColumn("IsActive").AsBoolean().NotNullable();
			}
		}

		public override void Down()
		{
		}
	}
}
