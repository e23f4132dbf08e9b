/*
 * Drops IncomingInvoice.ImportedCustomerNr and renames one column each on Calculation and
 * DefaultProjectSettings. All three steps depend only on ImportedCustomerNr still existing, so the
 * renames are skipped whenever that column is already gone.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20180418161100)]
public class M20180418161100 : FluentMigrator.Migration
{
	public override void Up()
	{
		// check if already migrated
		if (Schema.Table("IncomingInvoice").Column("ImportedCustomerNr").Exists())
		{
			// unused
			Delete.Column("ImportedCustomerNr").FromTable("IncomingInvoice");
			// spelling issues
			Rename.Column("ResourceShortname").OnTable("Calculation").To("ResourceShortName");
			Rename.Column("ShowOldExp").OnTable("DefaultProjectSettings").To("ShowOldExperienceBank");
		}
	}

	public override void Down()
	{
	}
}
