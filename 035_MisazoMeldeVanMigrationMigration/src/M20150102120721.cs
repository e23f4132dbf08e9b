/*
 * Moves each budget correction's single description picture into a new table that can hold several
 * ordered pictures per correction, then drops the old column. It also adds a required printed flag
 * to correction documents and marks existing ones printed. Down is empty, so nothing is undone.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration( 2015_01_02_12_07_21 )]
public class M20150102120721 : FluentMigrator.Migration {
	public override void Up() {
			//	MESS-1460
		if (!Schema.Table("BudgetCorrectionPicture").Exists()) {
			Create.Table("BudgetCorrectionPicture")
				.WithColumn("ID").AsGuid().PrimaryKey()
				.WithColumn("BudgetCorrectionID").AsGuid().NotNullable()
				.WithColumn("PictureID").AsGuid().NotNullable()
				.WithColumn("SequenceNr").AsInt32().NotNullable()
				.WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
				.WithColumn("Created").AsDateTime().Nullable()
				.WithColumn("Modified").AsDateTime().Nullable()
				.WithColumn("ModifiedBy").AsGuid().Nullable()
				.WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();

			Create.ForeignKey()
				.FromTable("BudgetCorrectionPicture").ForeignColumn("BudgetCorrectionID")
				.ToTable("BudgetCorrection").PrimaryColumn("ID");

			Create.ForeignKey()
				.FromTable("BudgetCorrectionPicture").ForeignColumn("PictureID")
				.ToTable("Picture").PrimaryColumn("ID");

			// Only non-deleted corrections are copied, each as sequence 0.
			Execute.Sql(@"insert into [BudgetCorrectionPicture]
					([ID], [BudgetCorrectionID], [PictureID], [SequenceNr], [Created], [IsDeleted])
					select newid(), [ID], [DescriptionPictureID], 0, getdate(), 0
					from [BudgetCorrection] where [DescriptionPictureID] is not null and [IsDeleted] = 0");

			// The key is removed first because the column it references cannot be dropped while it
			// exists.
			Delete.ForeignKey("FK_BudgetCorrection_DescriptionPictureID_Picture_ID").OnTable("BudgetCorrection");
			Delete.Column("DescriptionPictureID").FromTable("BudgetCorrection");

			// Added nullable, filled, then made required, so existing rows never break the
			// not-null rule.
			Alter.Table("BudgetCorrectionDocument").AddColumn("IsPrinted").AsBoolean().Nullable();
			Execute.Sql("update [BudgetCorrectionDocument] set [IsPrinted] = 1");
			Alter.Table("BudgetCorrectionDocument").AlterColumn("IsPrinted").AsBoolean().NotNullable();
		}
	}

	public override void Down() { }
}
