/*
 * Renames Revision.ProjectStandard to XmlProjectStandardType. The existence check makes a later
 * run, after the rename, do nothing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[MigrationAttribute(2021_09_13_11_14_58)]
	public class M20210913111458 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (Schema.Table("Revision").Column("ProjectStandard").Exists())
			{
				Rename.Column("ProjectStandard").OnTable("Revision").To("XmlProjectStandardType");
			}
		}
		public override void Down()
		{
		}
	}
}
