/*
 * Renames the PriceRequest table to PriceRequestSettings and then drops the tr_PriceRequest
 * trigger if it exists.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// Renamed interim PriceRequest table to PriceRequestSettings.
    /// </summary>
    [Migration(20220527101100, TransactionBehavior.Default)]
    public class M20220527101100 : FluentMigrator.Migration
    {
        /// <inheritdoc />
        public override void Up()
        {
            // The guard tests the new name, so after one run both steps are skipped.
            if (!Schema.Table("PriceRequestSettings").Exists())
            {
                Rename.Table("PriceRequest").To("PriceRequestSettings");

                // A renamed table keeps its triggers, so the old trigger is still attached and is
                // removed by name after the rename.
                Execute.Sql("IF EXISTS (SELECT 1 FROM sys.triggers WHERE [name] = 'tr_PriceRequest') DROP TRIGGER [tr_PriceRequest]");
            }
        }

        /// <inheritdoc />
        public override void Down()
        {
        }
    }
}
