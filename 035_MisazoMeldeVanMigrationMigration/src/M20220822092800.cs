/*
 * Adds a nullable ProjectId column to CostGroup, with a foreign key to Project.Id, if the column
 * is missing.
 */
using FluentMigrator;
using System.Data;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20220822092800)]
public class M20220822092800 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (!base.Schema.Table("CostGroup").Column("ProjectId").Exists())
		{
			base.Create.Column("ProjectId").OnTable("CostGroup").AsGuid().Nullable();
			// Rule.None adds no cascading action on delete or update.
			base.Create.ForeignKey().FromTable("CostGroup").ForeignColumn("ProjectId").ToTable("Project").PrimaryColumn("Id")
				.OnDeleteOrUpdate(Rule.None);
		}
	}

	public override void Down()
	{
	}
}
