/*
 * Renumbers OutgoingInvoiceType codes in place: 1 and 4 become 5, 2 becomes 6, and 3 becomes 7.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20200720133600, TransactionBehavior.None)]
    public class M20200720133600 : FluentMigrator.Migration
    {
        public override void Up()
        {
			// OutgoingInvoice
			Execute.Sql($"UPDATE [OutgoingInvoice] SET [OutgoingInvoiceType] = 5 WHERE [OutgoingInvoiceType] in (1,4)");
			// No target code is also a source code, so the order of these updates does not matter
			// and no row is changed twice.
			Execute.Sql($"UPDATE [OutgoingInvoice] SET [OutgoingInvoiceType] = 6 WHERE [OutgoingInvoiceType] = 2");
			Execute.Sql($"UPDATE [OutgoingInvoice] SET [OutgoingInvoiceType] = 7 WHERE [OutgoingInvoiceType] = 3");
        }

        public override void Down()
        {
        }
    }
}
