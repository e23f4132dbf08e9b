/*
 * Drops the GeminiEvent table along with the Addition column and foreign key that point to it.
 * Down does nothing, so this cannot be rolled back.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// Remove Gemini events.
    /// </summary>
    [Migration(20211117160400, TransactionBehavior.Default)]
    public class M20211117160400 : FluentMigrator.Migration
    {
        /// <inheritdoc />
        public override void Up()
        {
            if (Schema.Table("GeminiEvent").Exists())
            {
                // The foreign key goes first, then the column, then the table, because each drop
                // fails while the earlier object still depends on it.
                Delete.ForeignKey("FK_Addition_GeminiEventID_GeminiEvent_ID").OnTable("Addition");
                Delete.Column("GeminiEventId").FromTable("Addition");
                Delete.Table("GeminiEvent");
            }
        }

        /// <inheritdoc />
        public override void Down()
        {
        }
    }
}
