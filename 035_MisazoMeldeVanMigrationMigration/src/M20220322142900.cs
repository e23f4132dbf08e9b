/*
 * Sets IsActive to 1 on one fixed ResourceGroup row and one fixed Resource row, each identified by
 * a hard-coded Guid. If a row is absent, its update affects nothing, so reruns are harmless.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// Fix for IsActive flag default values.
    /// </summary>
    [Migration(20220322142900, TransactionBehavior.Default)]
    public class M20220322142900 : FluentMigrator.Migration
    {
        /// <inheritdoc />
        public override void Up()
        {
            Execute.Sql("update ResourceGroup set IsActive=1 where Id='00000000-0000-0000-0000-000000000001'");
            Execute.Sql("update [Resource] set IsActive=1 where Id='00000000-0000-0000-0000-000000000003'");
        }

        /// <inheritdoc />
        public override void Down()
        {
        }
    }
}
