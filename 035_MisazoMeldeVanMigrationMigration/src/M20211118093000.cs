/*
 * Drops the UseGeminiEvents column from Project only when it exists, so running against a database
 * that already lacks it changes nothing; Down is empty.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// Remove UseGeminiEvents field.
    /// </summary>
    [Migration(20211118093000, TransactionBehavior.Default)]
    public class M20211118093000 : FluentMigrator.Migration
    {
        /// <inheritdoc />
        public override void Up()
        {
            if (Schema.Table("Project").Column("UseGeminiEvents").Exists())
            {
                Delete.Column("UseGeminiEvents").FromTable("Project");
            }
        }

        /// <inheritdoc />
        public override void Down()
        {
        }
    }
}
