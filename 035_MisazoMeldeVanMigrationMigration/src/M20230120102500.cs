/*
 * Adds a required 32-character Checksum to Document. Existing rows are filled with the uppercase
 * hex MD5 of FileBody.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20230120102500)]
public class M20230120102500 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (!base.Schema.Table("Document").Column("Checksum").Exists())
		{
			base.Create.Column("Checksum").OnTable("Document").AsString(32).Nullable();
			// Style 2 yields hex without a 0x prefix, so the 16 MD5 bytes give exactly 32
			// characters.
			base.Execute.Sql("UPDATE Document SET Checksum = CONVERT(VARCHAR(32), HashBytes('MD5', FileBody), 2)");
			base.Alter.Table("Document").AlterColumn("Checksum").AsString(32).NotNullable();
		}
	}

	public override void Down()
	{
	}
}
