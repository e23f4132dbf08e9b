/*
 * Adds a nullable ResourceBankID to ResourceSpreadsheetMapping with a foreign key to
 * ResourceBank.ID. Its rule of None makes deleting or rekeying a referenced bank fail. The key is
 * created only together with the column.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20160809150309)]
	public class M20160809150309 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (!Schema.Table("ResourceSpreadsheetMapping").Column("ResourceBankID").Exists())
			{
				Create.Column("ResourceBankID").OnTable("ResourceSpreadsheetMapping").AsGuid().Nullable();
				Create.ForeignKey().FromTable("ResourceSpreadsheetMapping").ForeignColumn("ResourceBankID").ToTable("ResourceBank").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
			}
		}

		public override void Down()
		{
		}
	}
}
