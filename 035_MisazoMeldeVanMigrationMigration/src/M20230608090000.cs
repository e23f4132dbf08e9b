/*
 * Removes ProjectNr from IncomingInvoiceItem, skipping the drop when the column no longer exists.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20230608090000)]
public class M20230608090000 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (Schema.Table("IncomingInvoiceItem").Column("ProjectNr").Exists())
		{
			Delete.Column("ProjectNr").FromTable("IncomingInvoiceItem");
		}
	}

	public override void Down()
	{

	}
}
