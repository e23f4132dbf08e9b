/*
 * Adds the TECHNCLAR row, named Technical clarification, to DimAdditionType unless a row with that
 * ID already exists, so a repeat run inserts nothing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20140227102924)]
    public class M20140227102924 : FluentMigrator.Migration
    {
        public override void Up()
        {
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimAdditionType WHERE ID='TECHNCLAR') INSERT INTO DimAdditionType (ID, [Name]) VALUES('TECHNCLAR', 'Technical clarification')");
        }

        public override void Down()
        {
        }
    }
}
