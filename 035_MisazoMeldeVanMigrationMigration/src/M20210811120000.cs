/*
 * Removes the address and contact-person columns from OutgoingInvoice. The check on InvoiceAddress
 * makes a database that was already migrated skip the whole block.
 */
using FluentMigrator;
namespace Misazo.MeldeVan.Migration.Migrations
{
	[MigrationAttribute(2021_08_11_12_00_00)]
	public class M20210811120000 : FluentMigrator.Migration
	{
		public override void Up()
		{

			if (Schema.Table("OutgoingInvoice").Column("InvoiceAddress").Exists())
			{
				Delete.Column("InvoiceAddress").FromTable("OutgoingInvoice");
				Delete.Column("InvoiceCheckAddress").FromTable("OutgoingInvoice");

				// Both foreign keys are deleted before the contact-person columns, because a
				// column that a constraint still uses cannot be dropped.
				Delete.ForeignKey("FK_OutgoingInvoice_CustomerContactPerson").OnTable("OutgoingInvoice");
				Delete.ForeignKey("FK_OutgoingInvoice_CustomerContactPerson1").OnTable("OutgoingInvoice");

				Delete.Column("InvoiceContactPersonId").FromTable("OutgoingInvoice");
				Delete.Column("InvoiceCheckContactPersonId").FromTable("OutgoingInvoice");
			}
		}
		public override void Down()
		{
		}
	}
}
