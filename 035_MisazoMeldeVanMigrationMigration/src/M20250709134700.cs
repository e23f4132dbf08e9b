/*
 * Adds a required boolean IsRead column to BudgetNoteRecipient by creating it nullable, setting
 * all existing rows to 0 so they count as unread, then making it NOT NULL.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	/// <summary>
	/// Created by Misazo.MeldeVan.MigrationCodeGenerator on 09.07.2025 13:47:00 +02:00
	/// </summary>
	[Migration(20250709134700)]
	public class M20250709134700 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// The guard makes a repeat run skip all three steps.
			if (!Schema.Table("BudgetNoteRecipient").Column("IsRead").Exists())
			{
				//ДОБАВЛЕНИЕ ПОЛЯ

				Create.Column("IsRead").OnTable("BudgetNoteRecipient")
					.AsBoolean().Nullable();

				//ОБНОВЛЕНИЕ ЗАПИСЕЙ

				Execute.Sql("update [BudgetNoteRecipient] set IsRead = 0");

				//ИЗМЕНЕНИЕ ПОЛЯ

				Alter.Table("BudgetNoteRecipient")
					.AlterColumn("IsRead").AsBoolean().NotNullable();
			}
		}

		public override void Down()
		{
		}
	}
}
