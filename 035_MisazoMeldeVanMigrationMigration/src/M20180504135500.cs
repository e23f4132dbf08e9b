/*
 * Adds IsPrinted to BudgetMeasurementItemDocument and derives it from the linked document's file
 * type. Nothing runs if the column already exists.
 */
using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20180504135500)]
public class M20180504135500 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (!Schema.Table("BudgetMeasurementItemDocument").Column("IsPrinted").Exists())
		{
			Create.Column("IsPrinted").OnTable("BudgetMeasurementItemDocument").AsBoolean().Nullable();
			// A '.pdf' file gives 1 and any other type gives 0. Because of the inner join, rows
			// with no matching Document stay null, so the not-nullable step needs every row to
			// have one.
			Execute.Sql(@"update md set IsPrinted = case d.FileType when '.pdf' then 1 else 0 end from BudgetMeasurementItemDocument md
					inner join Document d on d.Id = md.DocumentId");
			Alter.Table("BudgetMeasurementItemDocument").AlterColumn("IsPrinted").AsBoolean().NotNullable();
		}
	}

	public override void Down()
	{
	}
}
