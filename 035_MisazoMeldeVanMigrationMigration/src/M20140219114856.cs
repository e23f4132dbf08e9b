/*
 * Drops the IX_Costgroups index on CostGroup and the IX_Feecode index on FeeCode, each only if an
 * index of that name exists.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20140219114856)]
    public class M20140219114856 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // The sys.indexes guard keeps the DROP from failing when the index is already gone.
            Execute.Sql("IF EXISTS (SELECT 1 FROM sys.indexes WHERE name = 'IX_Costgroups') DROP INDEX IX_Costgroups ON dbo.CostGroup;");
            Execute.Sql("IF EXISTS (SELECT 1 FROM sys.indexes WHERE name = 'IX_Feecode') DROP INDEX IX_Feecode ON dbo.FeeCode;");
        }

        public override void Down()
        {
        }
    }
}
