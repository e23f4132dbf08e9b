/*
 * Adds a required boolean ToProjectLeader column to BudgetNoteRecipient by creating it nullable,
 * filling existing rows with 0, then making it NOT NULL. In the same step it makes UserId
 * nullable.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	/// <summary>
	/// Created by Misazo.MeldeVan.MigrationCodeGenerator on 17.09.2025 11:56:17 +02:00
	/// </summary>
	[Migration(20250917115600)]
	public class M20250917115600 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (!Schema.Table("BudgetNoteRecipient").Column("ToProjectLeader").Exists())
			{
				//ДОБАВЛЕНИЕ ПОЛЯ

				Create.Column("ToProjectLeader").OnTable("BudgetNoteRecipient")
					.AsBoolean().Nullable();

				//ОБНОВЛЕНИЕ ЗАПИСЕЙ

				Execute.Sql("update [BudgetNoteRecipient] set ToProjectLeader = 0");

				//ИЗМЕНЕНИЕ ПОЛЯ

				Alter.Table("BudgetNoteRecipient")
					.AlterColumn("ToProjectLeader").AsBoolean().NotNullable();

				// This runs only when ToProjectLeader was just added, so UserId is relaxed once,
				// together with that column; rows may then be stored with no user.
				Alter.Table("BudgetNoteRecipient")
					.AlterColumn("UserId").AsGuid().Nullable();
			}
		}

		public override void Down()
		{
		}
	}
}
