/*
 * Merges Middlename into Firstname for Worker and CustomerContactPerson, then drops both
 * Middlename columns, but only when Worker.Middlename exists.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20230203140000)]
public class M20230203140000 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (base.Schema.Table("Worker").Column("Middlename").Exists())
		{
			// Each part is trimmed, the parts are joined with a space and the result is trimmed,
			// so 'A ' and null give 'A', and 'A' and 'B' give 'A B'.
			base.Execute.Sql($@"UPDATE [Worker] SET [Firstname] = RTRIM(LTRIM(ISNULL(RTRIM([Firstname]),'') + ' ' + ISNULL(RTRIM([Middlename]),'')))");
			base.Execute.Sql("UPDATE [CustomerContactPerson] SET [Firstname] = RTRIM(LTRIM(ISNULL(RTRIM([Firstname]),'') + ' ' + ISNULL(RTRIM([Middlename]),'')))");
			base.Delete.Column("Middlename").FromTable("Worker");
			base.Delete.Column("Middlename").FromTable("CustomerContactPerson");
		}
	}

	public override void Down()
	{
	}
}
