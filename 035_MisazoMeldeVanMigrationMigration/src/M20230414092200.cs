/*
 * Adds a nullable OfferDeadline date-time column to Project, so existing projects get null; the
 * step is skipped when the column already exists.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20230414092200)]
    public class M20230414092200 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("Project").Column("OfferDeadline").Exists())
            {
                Create.Column("OfferDeadline").OnTable("Project").AsDateTime().Nullable();
            }
        }

        public override void Down()
        {
            
        }
    }
}
