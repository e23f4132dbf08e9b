/*
 * Removes the PaymentTerm table and the Customer.PaymentTermId column that referenced it, but only
 * while PaymentTerm still exists.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20190426092000, TransactionBehavior.Default)]
    public class M20190426092000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if(Schema.Table("PaymentTerm").Exists())
            {
                // The order matters: the key goes first, then its column, then the table, because
                // SQL Server blocks dropping a table that a foreign key still references.
                Delete.ForeignKey("FK_Customer_PaymentTerm").OnTable("Customer");

                Delete.Column("PaymentTermId").FromTable("Customer");

                Delete.Table("PaymentTerm");

            }
        }

        public override void Down()
        {
        }
    }    
}
