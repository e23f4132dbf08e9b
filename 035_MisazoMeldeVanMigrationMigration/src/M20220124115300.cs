/*
 * Replaces DocumentTemplate.ReportFormat with a required byte OutputFormat column set to 0 on
 * every existing row. The old ReportFormat values are discarded rather than converted.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// Replace ReportFormat with OutputFormat column in DocumentTemplate table.
    /// </summary>
    [Migration(20220124115300, TransactionBehavior.Default)]
    public class M20220124115300 : FluentMigrator.Migration
    {
        /// <inheritdoc />
        public override void Up()
        {
            // The guard tests the old column, so once ReportFormat is gone a rerun skips the whole
            // block, including creating OutputFormat.
            if (Schema.Table("DocumentTemplate").Column("ReportFormat").Exists())
            {
                Delete.Column("ReportFormat").FromTable("DocumentTemplate");
                // OutputFormat starts out nullable so that existing rows can be filled before NOT
                // NULL is applied.
                Create.Column("OutputFormat").OnTable("DocumentTemplate").AsByte().Nullable();
                Execute.Sql("update [DocumentTemplate] set OutputFormat=0");
                Alter.Table("DocumentTemplate").AlterColumn("OutputFormat").AsByte().NotNullable();
            }
        }

        /// <inheritdoc />
        public override void Down()
        {
        }
    }
}
