/*
 * Widens XMLProjectName on both Budget and Revision to a nullable string of maximum length.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20150209142142)]
    public class M20150209142142 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // A length of int.MaxValue makes FluentMigrator emit the provider's maximum-length
            // text type, such as NVARCHAR(MAX) on SQL Server.
            Alter.Column("XMLProjectName").OnTable("Budget").AsString(int.MaxValue).Nullable();
            Alter.Column("XMLProjectName").OnTable("Revision").AsString(int.MaxValue).Nullable();
        }

        public override void Down()
        {
        }
    }
}
