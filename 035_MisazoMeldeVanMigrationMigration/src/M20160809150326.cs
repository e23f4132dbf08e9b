/*
 * Empties the ZipCode table and reloads it from the embedded Zipcode.sql script each time this
 * version is applied.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(201608091503_26)]
    public class M20160809150326 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // The delete has no WHERE clause, so every existing zip code row is removed before the
            // reload.
            Execute.Sql("DELETE FROM [ZipCode]");
            Execute.EmbeddedScript("Zipcode.sql");
        }

        public override void Down()
        {
        }
    }
}
