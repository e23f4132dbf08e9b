/*
 * Deletes the '2011' row from tbl_DimXMLStandardVersion. It first sets every tbl_Budget reference
 * to that row to NULL, so the foreign key does not block the delete.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20130429084458)]
    public class M20130429084458 : FluentMigrator.Migration
    {
        public override void Up() {
            Execute.Sql("UPDATE [tbl_Budget] SET [DimXMLStandardVersionID]=NULL WHERE [DimXMLStandardVersionID]='2011'");
            Execute.Sql("DELETE FROM [tbl_DimXMLStandardVersion] WHERE [ID]='2011'");
        }

        public override void Down() { }
    }
}
