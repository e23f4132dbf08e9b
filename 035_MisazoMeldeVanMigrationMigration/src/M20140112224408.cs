/*
 * Widens Logging.Origin to an unbounded nullable string column.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20140112224408)]
    public class M20140112224408 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // Passing int.MaxValue as the size requests the largest string type, NVARCHAR(MAX) on
            // SQL Server.
            Alter.Table("Logging")
                 .AlterColumn("Origin")
                 .AsString(int.MaxValue)
                 .Nullable();
        }

        public override void Down()
        {
        }
    }
}
