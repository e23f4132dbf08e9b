/*
 * Sets ReadRight and WriteRight of the Role with one fixed Id to the same value. If no such row
 * exists, nothing changes.
 */
using Dapper;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [FluentMigrator.Migration(20181017100000)]
    public class M20181017100000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            Execute.Sql("update [Role] set ReadRight=4503741897105408, WriteRight=4503741897105408 where Id='484fa2f2-897e-4dfe-a638-62e5024417cc'");

        }

        public override void Down()
        {

        }
    }
}
