/*
 * Adds a nullable ProductionCode column of up to 50 characters to Tender, and skips it when the
 * column already exists.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20230315094000)]
    public class M20230315094000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("Tender").Column("ProductionCode").Exists())
            {
                Create.Column("ProductionCode").OnTable("Tender").AsString(50).Nullable();
            }
        }

        public override void Down()
        {
            
        }
    }
}
