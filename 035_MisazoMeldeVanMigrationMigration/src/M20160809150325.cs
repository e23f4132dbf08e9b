/*
 * Replaces the ZipCode data by deleting every row and then running the embedded Zipcode.sql
 * script.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(201608091503_25)]
    public class M20160809150325 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // Deleting first means the table ends up holding only what the script writes.
            Execute.Sql("DELETE FROM [ZipCode]");
            Execute.EmbeddedScript("Zipcode.sql");
        }

        public override void Down()
        {
        }
    }
}
