/*
 * Renames Revision.XmlProjectStandardType to XmlProjectType, with no schema given and no rollback
 * step.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20220323083700)]
    public class M20220323083700 : FluentMigrator.Migration
    {
        public override void Up()
        {
            Rename.Column("XmlProjectStandardType").OnTable("Revision").To("XmlProjectType");
        }

        public override void Down()
        {
        }
    }
}
