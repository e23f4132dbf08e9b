/*
 * Changes the Type of one tbl_WorkCodeStandard row and the Name of another, matching each by its
 * fixed GUID ID. If no row has that ID, the UPDATE changes nothing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20130318115051)]
    public class M20130318115051 : FluentMigrator.Migration
    {
        public override void Up() {
            Execute.Sql("UPDATE [tbl_WorkCodeStandard] SET [Type]='NS3420-4' WHERE [ID]='00000000-0000-0000-0000-000000000010'");
            Execute.Sql("UPDATE [tbl_WorkCodeStandard] SET [Name]='JBV Prosess' WHERE [ID]='00000000-0000-0000-0000-000000000001'");
        }

        public override void Down() { }        
    }
}
