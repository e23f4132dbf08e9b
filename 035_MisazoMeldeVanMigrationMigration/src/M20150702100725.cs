/*
 * Adds a free-text Description to BudgetCorrectionSplitRelationPicture and a nullable
 * InternalNoteTextID on BudgetCorrectionSplitRelation that refers to Text, each only when that
 * column is absent.
 */
using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20150702100725)]
public class M20150702100725 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (!Schema.Table("BudgetCorrectionSplitRelationPicture").Column("Description").Exists())
		{
			Alter.Table("BudgetCorrectionSplitRelationPicture")
				.AddColumn("Description")
				.AsString(int.MaxValue)
				.Nullable();
		}

		// The foreign key is created in the same branch as its column, so a rerun adds neither one
		// again.
		if (!Schema.Table("BudgetCorrectionSplitRelation").Column("InternalNoteTextID").Exists())
		{
			Alter.Table("BudgetCorrectionSplitRelation")
				.AddColumn("InternalNoteTextID")
				.AsGuid()
				.Nullable();

			Create.ForeignKey()
			.FromTable("BudgetCorrectionSplitRelation")
			.ForeignColumn("InternalNoteTextID")
			.ToTable("Text")
			.PrimaryColumn("ID");
		}
	}

	public override void Down()
	{
	}
}
