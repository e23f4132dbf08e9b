/*
 * Adds customer, invoice-check customer, contact person and address columns to Addition, and a
 * required CustomerFromAddition flag to OutgoingInvoice. All six Addition columns are nullable.
 * The four Id columns get foreign keys to Customer or CustomerContactPerson with Rule.None.
 * Existing invoices get false for the flag.
 */
using FluentMigrator;
using System.Data;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20230109135200)]
public class M20230109135200 : FluentMigrator.Migration
{
	public override void Up()
	{
		// Only Addition.CustomerId is checked; if it exists, none of the other columns, keys or
		// the invoice flag are created.
		if (!base.Schema.Table("Addition").Column("CustomerId").Exists())
		{
			// Addition table
			base.Create.Column("CustomerId").OnTable("Addition").AsGuid().Nullable();
			base.Create.Column("InvoiceCheckCustomerId").OnTable("Addition").AsGuid().Nullable();
			base.Create.Column("CustomerContactPersonId").OnTable("Addition").AsGuid().Nullable();
			base.Create.Column("InvoiceCheckCustomerContactPersonId").OnTable("Addition").AsGuid().Nullable();
			base.Create.Column("InvoiceAddress").OnTable("Addition").AsString(1000).Nullable();
			base.Create.Column("InvoiceCheckAddress").OnTable("Addition").AsString(1000).Nullable();

			// Rule.None sets no cascade, so a referenced Customer or contact person cannot be
			// deleted while an Addition still points to it.
			base.Create.ForeignKey().FromTable("Addition").ForeignColumn("CustomerId").ToTable("Customer").PrimaryColumn("Id")
				.OnDeleteOrUpdate(Rule.None);
			base.Create.ForeignKey().FromTable("Addition").ForeignColumn("InvoiceCheckCustomerId").ToTable("Customer").PrimaryColumn("Id")
				.OnDeleteOrUpdate(Rule.None);
			base.Create.ForeignKey().FromTable("Addition").ForeignColumn("CustomerContactPersonId").ToTable("CustomerContactPerson").PrimaryColumn("Id")
				.OnDeleteOrUpdate(Rule.None);
			base.Create.ForeignKey().FromTable("Addition").ForeignColumn("InvoiceCheckCustomerContactPersonId").ToTable("CustomerContactPerson").PrimaryColumn("Id")
				.OnDeleteOrUpdate(Rule.None);

			// OutgoingInvoice table
			base.Create.Column("CustomerFromAddition").OnTable("OutgoingInvoice").AsBoolean().Nullable();

			// Existing invoices get false before the alter to NotNullable.
			base.Execute.Sql("update [OutgoingInvoice] set CustomerFromAddition=0");
			base.Alter.Table("OutgoingInvoice").AlterColumn("CustomerFromAddition").AsBoolean().NotNullable();
		}
	}
		
	public override void Down()
	{
	}
}
