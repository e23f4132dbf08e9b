/*
 * Adds a nullable UnitCostChangedByUserId Guid column to Resource when missing; no foreign key is
 * created for it.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20221031111200)]
public class M20221031111200 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (!base.Schema.Table("Resource").Column("UnitCostChangedByUserId").Exists())
			base.Create.Column("UnitCostChangedByUserId").OnTable("Resource").AsGuid().Nullable();
	}

	public override void Down()
	{
	}
}
