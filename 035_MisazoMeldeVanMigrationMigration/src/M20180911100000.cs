/*
 * Adds a nullable OfferedUnitName column of up to 1000 characters to Offer and copies each offer's
 * unit name into it.
 */
using FluentMigrator;
using System;
using System.Linq;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [FluentMigrator.Migration(20180911100000)]
    public class M20180911100000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("Offer").Column("OfferedUnitName").Exists())
            {
                Create.Column("OfferedUnitName").OnTable("Offer").AsString(1000).Nullable();
                // The inner join leaves offers with no matching Unit at null.
                Execute.Sql("update o set OfferedUnitName = u.[Name] from Offer o inner join Unit u on u.Id = o.OfferedUnitId");
            }
        }

        public override void Down()
        {

        }
    }
}
