/*
 * Widens the matrix custom value column to maximum string length, still nullable; Down does
 * nothing.
 */
using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration( 2015_01_09_14_44_03 )]
public class M20150109144403 : FluentMigrator.Migration {
	public override void Up() {
		Alter.Table("BudgetDescriptionMatrix").AlterColumn("CustomValue").AsString(Int32.MaxValue).Nullable();
	}

	public override void Down() { }
}
