/*
 * Clears ParentID on each tbl_Resource row whose parent resource has a non-null ProjectID, leaving
 * the child rows themselves in place.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20131115095357)]
    public class M20131115095357 : FluentMigrator.Migration
    {
        public override void Up()
        {
            Execute.Sql("update r set r.ParentID = null from tbl_Resource r where exists(select 1 from tbl_Resource rr where rr.ID = r.ParentID and rr.ProjectID is not null)");
        }

        public override void Down()
        {
        }
    }
}
