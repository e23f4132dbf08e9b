/*
 * Drops three tables, ProjectSync, OrderSync and WorkCodeDescription, each together with the view
 * named view_ followed by the table name. Each pair is removed only when its table exists, so a
 * view whose table is already gone is left in place.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20160303124055)]
    public class M20160303124055 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("ProjectSync").Exists())
            {
                // The view drop is queued before the table delete. Its IF EXISTS guard skips it
                // when the table is present but the view is not.
                Execute.Sql("IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.VIEWS WHERE TABLE_NAME = 'view_ProjectSync') DROP VIEW [view_ProjectSync]");
                Delete.Table("ProjectSync");
            }
            if (Schema.Table("OrderSync").Exists())
            {
                Execute.Sql("IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.VIEWS WHERE TABLE_NAME = 'view_OrderSync') DROP VIEW [view_OrderSync]");
                Delete.Table("OrderSync");
            }
            if (Schema.Table("WorkCodeDescription").Exists())
            {
                Execute.Sql("IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.VIEWS WHERE TABLE_NAME = 'view_WorkCodeDescription') DROP VIEW " +
                            "[view_WorkCodeDescription]");
                Delete.Table("WorkCodeDescription");
            }
        }

        public override void Down()
        {
        }
    }
}
