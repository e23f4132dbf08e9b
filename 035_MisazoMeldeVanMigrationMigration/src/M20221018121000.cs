/*
 * Fills null MeasurementsUntil values with EOMONTH(InvoiceDate), the last day of the invoice's
 * month, then makes the column required.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20221018121000)]
public class M20221018121000 : FluentMigrator.Migration
{
	public override void Up()
	{
		base.Execute.Sql("update OutgoingInvoice set MeasurementsUntil=EOMONTH(InvoiceDate) where MeasurementsUntil is null");
		// Must run after the update above.
		base.Alter.Table("OutgoingInvoice").AlterColumn("MeasurementsUntil").AsDateTime().NotNullable();
	}

	public override void Down()
	{
	}
}
