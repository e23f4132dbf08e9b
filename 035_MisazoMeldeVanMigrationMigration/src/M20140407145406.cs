/*
 * Adds a nullable AdditionalOrderDate column to Addition when it is absent. AsDate stores a date
 * without a time part, and existing rows hold null.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20140407145406)]
    public class M20140407145406 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("Addition").Column("AdditionalOrderDate").Exists())
            {
                Alter.Table("Addition")
                     .AddColumn("AdditionalOrderDate")
                     .AsDate()
                     .Nullable();
            }
        }

        public override void Down()
        {
        }
    }
}
