/*
 * Adds a nullable DescriptionTextID column to BudgetCorrectionSplitRelation, with a foreign key to
 * Text.ID, only when the column does not exist yet.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20150812100913)]
public class M20150812100913 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (!Schema.Table("BudgetCorrectionSplitRelation").Column("DescriptionTextID").Exists())
		{
			Alter.Table("BudgetCorrectionSplitRelation")
				.AddColumn("DescriptionTextID")
				.AsGuid()
				.Nullable();

			// The key lives inside the column check, so it is created only once, together with the
			// column.
			Create.ForeignKey()
			.FromTable("BudgetCorrectionSplitRelation")
			.ForeignColumn("DescriptionTextID")
			.ToTable("Text")
			.PrimaryColumn("ID");
		}
	}

	public override void Down()
	{
	}
}
