/*
 * Adds a nullable Url string column of up to 2083 characters to Document if it is not yet present.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(201608091503_22)]
    public class M20160809150322 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // Because of the existence check, a database that already has Url is left unchanged.
            if (!Schema.Table("Document").Column("Url").Exists())
            {
                Create.Column("Url").OnTable("Document")
                    .AsString(2083).Nullable();
            }
        }

        public override void Down()
        {
        }
    }
}
