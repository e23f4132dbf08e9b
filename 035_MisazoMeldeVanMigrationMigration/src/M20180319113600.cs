/*
 * Creates an index on WorkCode.Code unless an index named IX_WorkCode_Code already exists. An
 * index with any other name does not count.
 */
using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20180319113600)]
public class M20180319113600 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (!Schema.Table("WorkCode").Index("IX_WorkCode_Code").Exists())
			Create.Index().OnTable("WorkCode").OnColumn("Code");
	}

	public override void Down()
	{
	}
}
