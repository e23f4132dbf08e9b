/*
 * Adds a nullable ParentId column to Project with a foreign key back to Project.Id, so a project
 * can reference another project row; skipped if the column exists.
 */
using System.Data;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20191008151500)]
	public class M20191008151500 : FluentMigrator.Migration
	{
		public override void Up()
		{
			//dodaj stupac za parentID u Projects
			if (!base.Schema.Table("Project").Column("ParentId").Exists())
			{
				base.Create.Column("ParentId")
					.OnTable("Project")
					.AsGuid().Nullable();

				// Rule.None takes no action on child rows when a parent is deleted or updated.
				base.Create.ForeignKey().FromTable("Project").ForeignColumn("ParentId").ToTable("Project")
					.PrimaryColumn("Id").OnDeleteOrUpdate(Rule.None);
			}
		}

		public override void Down()
		{
		}
	}
}
