/*
 * Adds IsActive and Date to OfferRevision: IsActive is created nullable, set to 1 on every
 * existing row and then made non-nullable, while Date stays null.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20230223150000)]
    public class M20230223150000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("OfferRevision").Column("IsActive").Exists())
            {
                Create.Column("IsActive").OnTable("OfferRevision").AsBoolean().Nullable();
                Create.Column("Date").OnTable("OfferRevision").AsDateTime().Nullable();

                // Without this fill, the NOT NULL alter below would fail on existing rows.
                Execute.Sql("UPDATE [OfferRevision] SET IsActive = 1");

                Alter.Table("OfferRevision").AlterColumn("IsActive").AsBoolean().NotNullable();
            }
        }

        public override void Down()
        {

        }
    }
}
