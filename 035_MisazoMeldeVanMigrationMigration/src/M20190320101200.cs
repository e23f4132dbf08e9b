/*
 * Adds a required Installed flag to Standard, backfilled from whether any WorkCode row references
 * that standard.
 */
namespace Misazo.MeldeVan.Migration.Migrations
{
    using FluentMigrator;
    using Misazo.MeldeVan.Domain.Entities;

    [Migration(20190320101200)]
    public class M20190320101200 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("Standard").Column("Installed").Exists())
            {
                Create.Column("Installed").OnTable("Standard").AsBoolean().Nullable();
                // Each Standard row, aliased s, is checked on its own: one with three WorkCode
                // rows gets 1 and one with none gets 0, leaving no nulls before the NOT NULL
                // alter.
                Execute.Sql("update s set Installed = case when exists(select 1 from WorkCode where StandardId=s.Id) then 1 else 0 end from[Standard] s");
                Alter.Table("Standard").AlterColumn("Installed").AsBoolean().NotNullable();
            }
        }

        public override void Down()
        {
        }
    }
}
