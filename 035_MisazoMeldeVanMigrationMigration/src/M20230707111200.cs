/*
 * Adds the IncomingInvoiceDocument link table, which joins each row to one IncomingInvoice and one
 * Document through two foreign keys. Up returns early when the table already exists, so running it
 * again leaves the schema as it is.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20230707111200)]
    public class M20230707111200 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("IncomingInvoiceDocument").Exists()) return;

            // Id gets no primary key here. The key is added by raw SQL below so that it can be
            // nonclustered, while the identity ClusterId carries the clustered index.
            Create.Table("IncomingInvoiceDocument")
                .WithColumn("Id").AsGuid()
                .WithColumn("IncomingInvoiceId").AsGuid().NotNullable()
                .WithColumn("DocumentId").AsGuid().NotNullable()
                .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                .WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentDateTime)
                .WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentDateTime)
                .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable()
                .WithColumn("ClusterId").AsInt32().Identity();

            Execute.Sql("ALTER TABLE [IncomingInvoiceDocument] ADD CONSTRAINT [PK_IncomingInvoiceDocument] PRIMARY KEY NONCLUSTERED (Id ASC) WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]");
            // The clustered index sits on the unique, ever-growing identity column, so rows are
            // stored in insertion order rather than in Guid order.
            Execute.Sql("CREATE UNIQUE CLUSTERED INDEX UX_IncomingInvoiceDocument_ClusterId ON [IncomingInvoiceDocument] ([ClusterId])");

            // Rule.None on both keys means a delete or update of a referenced invoice or document
            // is not cascaded to these rows.
            Create.ForeignKey().FromTable("IncomingInvoiceDocument").ForeignColumn("IncomingInvoiceId")
                .ToTable("IncomingInvoice").PrimaryColumn("Id").OnDeleteOrUpdate(System.Data.Rule.None);

            Create.ForeignKey().FromTable("IncomingInvoiceDocument").ForeignColumn("DocumentId").ToTable("Document")
                .PrimaryColumn("Id").OnDeleteOrUpdate(System.Data.Rule.None);
        }

        public override void Down()
        {
        }
    }
}
