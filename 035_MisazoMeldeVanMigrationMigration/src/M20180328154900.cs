/*
 * Adds three measurement-report columns to Project, unless MeasurementReportPath already exists.
 * The path stays nullable. Location and file template start at 0 on every existing project and
 * then become required.
 */
using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20180328154900)]
public class M20180328154900 : FluentMigrator.Migration
{
	public override void Up()
	{
		// check if already migrated
		if (!Schema.Table("Project").Column("MeasurementReportPath").Exists())
		{
			// alter columns
			Create.Column("MeasurementReportPath").OnTable("Project").AsString(1000).Nullable();
			// The two byte columns are created nullable first, because existing rows have no value
			// until the updates below run.
			Create.Column("MeasurementReportLocation").OnTable("Project").AsByte().Nullable();
			Create.Column("MeasurementReportFileTemplate").OnTable("Project").AsByte().Nullable();
			// convert values
			Execute.Sql("update [Project] set MeasurementReportLocation=0");
			Execute.Sql("update [Project] set MeasurementReportFileTemplate=0");
			// This is safe only after both updates, since any remaining null would block the
			// change.
			Alter.Table("Project").AlterColumn("MeasurementReportLocation").AsByte().NotNullable();
			Alter.Table("Project").AlterColumn("MeasurementReportFileTemplate").AsByte().NotNullable();
		}
	}

	public override void Down()
	{
	}
}
