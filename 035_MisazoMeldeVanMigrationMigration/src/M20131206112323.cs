/*
 * Drops the two foreign keys FK_WorkCode_WorkCode1 and FK_WorkCode_WorkCode2 from WorkCode.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20131206112323)]
    public class M20131206112323 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // No existence check guards these drops, so both keys must be present when Up runs.
            Delete.ForeignKey("FK_WorkCode_WorkCode1").OnTable("WorkCode");
            Delete.ForeignKey("FK_WorkCode_WorkCode2").OnTable("WorkCode");
        }

        public override void Down()
        {
        }
    }
}
