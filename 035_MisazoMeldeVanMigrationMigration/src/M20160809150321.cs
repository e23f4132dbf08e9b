/*
 * Clears DimContractTypeID on every Project row, then adds two nullable DateTime columns,
 * SourceCreated and SourceModified, to Addition if they are missing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(201608091503_21)]
    public class M20160809150321 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // This update has no WHERE clause and no existence guard, so it resets the column for
            // all projects each time it runs.
            Execute.Sql(@"UPDATE [Project] SET [DimContractTypeID] = NULL");

            if (!Schema.Table("Addition").Column("SourceCreated").Exists())
            {
                Create.Column("SourceCreated").OnTable("Addition")
                    .AsDateTime().Nullable();
            }

            // Each column is checked on its own, so a database that already has one of them gets
            // only the other.
            if (!Schema.Table("Addition").Column("SourceModified").Exists())
            {
                Create.Column("SourceModified").OnTable("Addition")
                    .AsDateTime().Nullable();
            }
        }

        public override void Down()
        {
        }
    }
}
