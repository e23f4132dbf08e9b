/*
 * Creates OutgoingInvoiceDocument, which pairs an OutgoingInvoice with a Document and records
 * whether the document was printed, along with a soft-delete flag, UTC Created and Modified
 * defaults and a rowversion. The table is built with no key. Raw SQL then adds a nonclustered
 * primary key on Id and a unique clustered index on the identity ClusterId, and two foreign keys
 * tie each row to its invoice and its document. The whole block is skipped when the table already
 * exists.
 */
using FluentMigrator;
using System.Data;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// Added OutgoingInvoiceDocument table.
    /// </summary>
    [Migration(20220511083900, TransactionBehavior.Default)]
    public class M20220511083900 : FluentMigrator.Migration
    {
        /// <inheritdoc />
        public override void Up()
        {
            if (!Schema.Table("OutgoingInvoiceDocument").Exists())
            {
                // IsPrinted has no default value, so every insert must supply it. Id gets its key
                // only through the SQL below.
                Create.Table("OutgoingInvoiceDocument")
                    .WithColumn("Id").AsGuid()
                    .WithColumn("OutgoingInvoiceId").AsGuid().NotNullable()
                    .WithColumn("DocumentId").AsGuid().NotNullable()
                    .WithColumn("IsPrinted").AsBoolean().NotNullable()
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                    .WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                    .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable()
                    .WithColumn("ClusterId").AsInt32().Identity();
                // The key is NONCLUSTERED so that the single clustered index stays available for
                // ClusterId. Swapping these two statements would make the index creation fail.
                Execute.Sql(@"ALTER TABLE [OutgoingInvoiceDocument] ADD CONSTRAINT [PK_OutgoingInvoiceDocument] PRIMARY KEY NONCLUSTERED (Id ASC) " +
                            "WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]");
                // Clustering on the identity ClusterId places new rows at the end of the table,
                // instead of scattering them in Guid order.
                Execute.Sql(@"CREATE UNIQUE CLUSTERED INDEX UX_OutgoingInvoiceDocument_ClusterId ON [OutgoingInvoiceDocument] ([ClusterId])");
                // Rule.None gives no cascade, so an OutgoingInvoice cannot be deleted while rows
                // here still reference it. Rows marked IsDeleted also count as references.
                Create.ForeignKey().FromTable("OutgoingInvoiceDocument").ForeignColumn("OutgoingInvoiceId").ToTable("OutgoingInvoice").PrimaryColumn("Id")
                    .OnDeleteOrUpdate(Rule.None);
                // The same no-cascade rule applies to Document.
                Create.ForeignKey().FromTable("OutgoingInvoiceDocument").ForeignColumn("DocumentId").ToTable("Document").PrimaryColumn("Id")
                    .OnDeleteOrUpdate(Rule.None);
            }
        }

        /// <inheritdoc />
        public override void Down()
        {
        }
    }
}
