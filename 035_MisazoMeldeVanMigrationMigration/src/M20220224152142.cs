/*
 * Renames the two project id columns of dbo.LinkedProject to MasterProjectId and SubprojectId.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20220224152142)]
    public class M20220224152142 : FluentMigrator.Migration
    {
        public override void Up()
        {
            Rename.Column("ProjectId").OnTable("LinkedProject").InSchema("dbo").To("MasterProjectId");
            Rename.Column("SourceProjectId").OnTable("LinkedProject").InSchema("dbo").To("SubprojectId");
        }
        /// <summary>
        /// Down is empty, so rolling back keeps the new column names.
        /// </summary>
        public override void Down()
        {
        }
    }
}
