/*
 * Adds a required boolean RequireReview to TenderBudget, with false on every existing row. Nothing
 * runs if the column already exists.
 */
using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20180511114400)]
	public class M20180511114400 : FluentMigrator.Migration
	{
	    public override void Up()
	    {
			if (!Schema.Table("TenderBudget").Column("RequireReview").Exists())
			{
				Create.Column("RequireReview").OnTable("TenderBudget").AsBoolean().Nullable();
				Execute.Sql("update TenderBudget set RequireReview = 0");
				// This succeeds because the update above left no nulls.
				Alter.Table("TenderBudget").AlterColumn("RequireReview").AsBoolean().NotNullable();
			}
        }

	    public override void Down()
	    {
	    }
	}
}
