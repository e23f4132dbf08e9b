/*
 * Adds a nullable CustomValue column of up to 100 characters to BudgetDescriptionMatrix unless it
 * is already there. Down does not remove it.
 */
using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20141211103418)]
	public class M20141211103418 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (!this.Schema.Table("BudgetDescriptionMatrix").Column("CustomValue").Exists()) {
				Alter.Table("BudgetDescriptionMatrix")
					.AddColumn("CustomValue").AsString(100).Nullable();
			}
		}

		public override void Down()
		{
		}

	}
}
