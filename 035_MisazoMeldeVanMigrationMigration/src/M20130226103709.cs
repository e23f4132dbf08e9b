/*
 * Copies each linked customer's Name and Code onto tbl_IncomingInvoice as CustomerName and
 * ImportedCustomerNr; invoices whose CustomerID matches no customer are left unchanged by the
 * inner join.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20130226103709)]
public class M20130226103709 : FluentMigrator.Migration
{
    public override void Up()
    {
        Execute.Sql("update tbl_IncomingInvoice set tbl_IncomingInvoice.CustomerName = tbl_Customer.Name,tbl_IncomingInvoice.ImportedCustomerNr = tbl_Customer.Code from tbl_IncomingInvoice join tbl_Customer on tbl_IncomingInvoice.CustomerID = tbl_Customer.Id where tbl_IncomingInvoice.CustomerID is not null");
    }

    public override void Down()
    {
    }
}
