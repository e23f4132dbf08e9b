/*
 * Adds a required decimal(24,6) VatRate column to DefaultProjectSettings and sets it to 25 on
 * every existing row.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// Add VatRate for the projects.
    /// </summary>
    [Migration(20211124104500, TransactionBehavior.Default)]
    public class M20211124104500 : FluentMigrator.Migration
    {
        /// <inheritdoc />
        public override void Up()
        {
            if (!Schema.Table("DefaultProjectSettings").Column("VatRate").Exists())
            {
                // The column is added as nullable, backfilled and then made NOT NULL, because
                // adding a NOT NULL column with no default fails on a table that already has rows.
                Create.Column("VatRate").OnTable("DefaultProjectSettings").AsDecimal(24, 6).Nullable();
                Execute.Sql("update [DefaultProjectSettings] set VatRate=25");
                Alter.Table("DefaultProjectSettings").AlterColumn("VatRate").AsDecimal(24, 6).NotNullable();
            }
        }

        /// <inheritdoc />
        public override void Down()
        {
        }
    }
}
