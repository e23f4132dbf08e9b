/*
 * Drops three dbo functions through raw SQL, with each drop guarded by an OBJECT_ID check so that
 * a missing function is skipped instead of failing the migration; Down recreates nothing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// Remove CurrentProjectId, CurrentAdditionId and CurrentUserId functions.
    /// </summary>
    [Migration(20211119121559, TransactionBehavior.Default)]
    public class M20211119121559 : FluentMigrator.Migration
    {
        /// <inheritdoc />
        public override void Up()
        {
            // Each function gets its own Execute.Sql call, so its IF guard and DROP FUNCTION form
            // a single batch, which the trailing GO closes.
            Execute.Sql(@"
                IF OBJECT_ID('dbo.CurrentProjectId') IS NOT NULL
                  DROP FUNCTION CurrentProjectId
                GO");

            Execute.Sql(@"
                IF OBJECT_ID('dbo.CurrentAdditionId') IS NOT NULL
                  DROP FUNCTION CurrentAdditionId
                GO");

            Execute.Sql(@"
                IF OBJECT_ID('dbo.CurrentUserId') IS NOT NULL
                  DROP FUNCTION CurrentUserId
                GO");
        }

        /// <inheritdoc />
        public override void Down()
        {
        }
    }
}
