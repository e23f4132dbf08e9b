/*
 * Drops the CustomColumnName table, first removing the view_CustomColumnName view when it exists.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20160809150318)]
    public class M20160809150318 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("CustomColumnName").Exists())
            {
                // The view is looked up by name in INFORMATION_SCHEMA.VIEWS. This lookup runs only
                // inside the branch where the table exists.
                Execute.Sql(@"IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.VIEWS WHERE TABLE_NAME = 'view_CustomColumnName') DROP VIEW [view_CustomColumnName]");
                Delete.Table("CustomColumnName");
            }
        }

        public override void Down()
        { }
    }
}
