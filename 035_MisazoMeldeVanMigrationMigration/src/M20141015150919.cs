/*
 * Adds a fixed WorkCodeStandard row if it is absent, drops the MeldeVanSettings and LicenseData
 * tables together with same-named views, and adds a SyncPeriod column to User. Every step checks
 * first, so running it again changes nothing further.
 */
using FluentMigrator;
using FluentMigrator.SqlServer;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20141015150919)]
    public class M20141015150919 : FluentMigrator.Migration
    {
        public override void Up()
        {
            Execute.Sql(@"IF NOT EXISTS (SELECT 1 FROM [WorkCodeStandard] WHERE ID='00000000-0000-0000-0000-000000000013') INSERT INTO [WorkCodeStandard] ([ID], [Name], [Type], [Revision]) VALUES('00000000-0000-0000-0000-000000000013', 'NS3420:2014', 'NS3420-4', '2014')");

            if (Schema.Table("MeldeVanSettings").Exists())
            {
                Execute.Sql("IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.VIEWS WHERE TABLE_NAME = 'view_MeldeVanSettings') DROP VIEW [view_MeldeVanSettings]");
                Delete.Table("MeldeVanSettings");
            }

            if (Schema.Table("LicenseData").Exists())
            {
                Execute.Sql("IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.VIEWS WHERE TABLE_NAME = 'view_LicenseData') DROP VIEW [view_LicenseData]");
                Delete.Table("LicenseData");
            }

            // The default of 0 gives existing User rows a value, which SQL Server requires when a
            // NOT NULL column is added to a table that already holds rows.
            if (!Schema.Table("User").Column("SyncPeriod").Exists())
                Alter.Table("User").AddColumn("SyncPeriod").AsInt32().NotNullable().WithDefaultValue(0);
        }

        public override void Down()
        {
        }
    }
}
