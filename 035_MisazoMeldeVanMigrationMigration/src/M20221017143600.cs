/*
 * Adds a nullable MeasurementsUntil date-time to OutgoingInvoice if absent; a later migration
 * fills it and makes it required.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20221017143600)]
public class M20221017143600 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (!base.Schema.Table("OutgoingInvoice").Column("MeasurementsUntil").Exists())
			base.Create.Column("MeasurementsUntil").OnTable("OutgoingInvoice").AsDateTime().Nullable();
	}

	public override void Down()
	{
	}
}
