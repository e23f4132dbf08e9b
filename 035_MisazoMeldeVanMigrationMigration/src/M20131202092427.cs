/*
 * Adds a non-null IsInvoiced flag to BudgetCorrection when it is missing, using the name without
 * the tbl_ prefix, so it relies on the earlier rename migration.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20131202092427)]
    public class M20131202092427 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("BudgetCorrection").Column("IsInvoiced").Exists())
            {
                // Existing corrections take the default of false.
                Alter.Table("BudgetCorrection")
                    .AddColumn("IsInvoiced")
                    .AsBoolean()
                    .NotNullable()
                    .WithDefaultValue(false);
            }
        }

        public override void Down()
        {
        }
    }
}
