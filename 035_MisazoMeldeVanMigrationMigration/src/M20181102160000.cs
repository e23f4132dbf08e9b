/*
 * Adds a nullable InvoiceNr column of up to 100 characters to OutgoingInvoice unless it already
 * exists. Existing invoices are left with null.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [FluentMigrator.Migration(20181102160000)]
    public class M20181102160000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("OutgoingInvoice").Column("InvoiceNr").Exists())
            {
                Create.Column("InvoiceNr").OnTable("OutgoingInvoice").AsString(100).Nullable();
                
            }
        }

        public override void Down()
        {

        }

     
    }
} 
