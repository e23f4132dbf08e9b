/*
 * Adds a required boolean IsActive column to Customer by creating it nullable, setting all
 * existing rows to 1 so they count as active, then making it NOT NULL.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	/// <summary>
	/// Created by Misazo.MeldeVan.MigrationCodeGenerator on 23.10.2025 9:00:00 +02:00
	/// </summary>
	[Migration(20251023090000)]
	public class M20251023090000 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// Guarded by existence so a repeat run does nothing.
			if (!Schema.Table("Customer").Column("IsActive").Exists())
			{
				//ДОБАВЛЕНИЕ ПОЛЯ

				Create.Column("IsActive").OnTable("Customer")
					.AsBoolean().Nullable();

				//ОБНОВЛЕНИЕ ЗАПИСЕЙ

				Execute.Sql("update [Customer] set IsActive = 1");

				//ИЗМЕНЕНИЕ ПОЛЯ

				Alter.Table("Customer")
					.AlterColumn("IsActive").AsBoolean().NotNullable();
			}
		}

		public override void Down()
		{
		}
	}
}
