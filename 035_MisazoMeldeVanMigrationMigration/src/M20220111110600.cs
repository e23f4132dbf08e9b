using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// Added the "Regulated concept" - outgoing invoice items can be marked as "completed" on the invoice column.
    /// </summary>
    [Migration(20220111110600, TransactionBehavior.Default)]
    public class M20220111110600 : FluentMigrator.Migration
    {
        /// <inheritdoc />
        public override void Up()
        {
            // Only Completed is checked, since both columns are always created together in this
            // block.
            if (!Schema.Table("OutgoingInvoiceItem").Column("Completed").Exists())
            {
                // A null value means the item is not completed, and it stays nullable because
                // existing items have no completion.
                Create.Column("Completed").OnTable("OutgoingInvoiceItem").AsDateTime().Nullable();
                // This is paired with Completed and is also null until an item is marked.
                Create.Column("CompletedByUserId").OnTable("OutgoingInvoiceItem").AsGuid().Nullable();
            }

        }

        /// <inheritdoc />
        public override void Down()
        {
        }
    }
}
