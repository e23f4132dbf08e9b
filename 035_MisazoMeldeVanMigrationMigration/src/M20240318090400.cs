/*
 * Creates the VismaExportInvoice table if it is absent. Each row holds invoice header fields,
 * three money amounts, free text and the invoice file as binary. The keys follow the TrashedPost
 * pattern: a nonclustered Guid primary key plus a unique clustered index on the ClusterId
 * identity.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20240318090400)]
public class M20240318090400 : FluentMigrator.Migration
{
    public override void Up()
    {
        if (!Schema.Table("VismaExportInvoice").Exists())
        {
            // Decimal(24, 6) allows 18 digits before the point and 6 after, up to
            // 999999999999999999.999999. InvoiceFile uses maximum-length binary. SQL Server fills
            // RowVersion automatically on every insert and update.
            Create.Table("VismaExportInvoice")
                .WithColumn("Id").AsGuid()
                .WithColumn("InvoiceDate").AsDateTime().NotNullable()
                .WithColumn("SequenceNr").AsInt32().NotNullable()
                .WithColumn("InvoiceType").AsString(100).NotNullable()
                .WithColumn("CustomerName").AsString(1000).NotNullable()
                .WithColumn("CustomerOrgNr").AsString(100).Nullable()
                .WithColumn("CustomerCode").AsString(1000).Nullable()
                .WithColumn("ProjectNr").AsString(100).Nullable()
                .WithColumn("ProjectName").AsString(1000).NotNullable()
                .WithColumn("PeriodSum").AsDecimal(24, 6).NotNullable()
                .WithColumn("PeriodDeposit").AsDecimal(24, 6).NotNullable()
                .WithColumn("InvoiceSum").AsDecimal(24, 6).NotNullable()
                .WithColumn("Addition").AsString(1000).Nullable()
                .WithColumn("InvoiceFile").AsBinary(int.MaxValue).NotNullable()
                .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                .WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                .WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable()
                .WithColumn("ClusterId").AsInt32().Identity();

            // This runs after Create.Table, so the Id column already exists and has no key when
            // the constraint is added.
            Execute.Sql("ALTER TABLE [VismaExportInvoice] ADD CONSTRAINT [PK_VismaExportInvoice] PRIMARY KEY NONCLUSTERED (Id ASC) WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]");
            Execute.Sql("CREATE UNIQUE CLUSTERED INDEX UX_VismaExportInvoice_ClusterId ON [VismaExportInvoice] ([ClusterId])");
        }
    }

    public override void Down() { }
}
