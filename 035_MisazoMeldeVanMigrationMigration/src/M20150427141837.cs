/*
 * Drops the BudgetID column and its foreign key from BudgetCorrectionSplit and the ImportID column
 * from Resource, then creates two link tables that attach Document and Picture rows to
 * BudgetCorrectionSplitRelation rows. Each step first checks the current schema, so a database
 * that already has a change skips it instead of failing. System.Data is imported for the Rule enum
 * used on the foreign keys.
 */
using System.Data;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	/// <summary>
	/// FluentMigrator applies migrations in ascending order of this version number, so this one
	/// runs before the other two.
	/// </summary>
	[Migration (20150427141837)]
	public class M20150427141837 : FluentMigrator.Migration
	{
		public override void Up()
		{
		    if (this.Schema.Table("BudgetCorrectionSplit").Column("BudgetID").Exists())
		    {
		        // The constraint is removed before the column because the column cannot be dropped
		        // while a foreign key still references it.
		        Delete.ForeignKey("FK_BudgetCorrectionSplit_BudgetID_Budget_ID").OnTable("BudgetCorrectionSplit");
		        Delete.Column("BudgetID").FromTable("BudgetCorrectionSplit");
		    }

            if (this.Schema.Table("Resource").Column("ImportID").Exists())
            {
                Delete.Column("ImportID").FromTable("Resource");
            }

		    #region Table BudgetCorrectionSplitRelationDocument

            if (!this.Schema.Table("BudgetCorrectionSplitRelationDocument").Exists())
            {
                // Created and Modified are non-nullable with no default here, so every insert must
                // supply them. RowVersion uses the raw TIMESTAMP type, which the database fills
                // and updates itself. IsDeleted defaults to false, so new rows start as not
                // deleted.
                this.Create.Table("BudgetCorrectionSplitRelationDocument")
                    .WithColumn("ID").AsGuid().PrimaryKey()
                    .WithColumn("BudgetCorrectionSplitRelationID").AsGuid().NotNullable()
                    .WithColumn("DocumentID").AsGuid().NotNullable()
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("Created").AsDateTime().NotNullable()
                    .WithColumn("Modified").AsDateTime().NotNullable()
                    .WithColumn("ModifiedBy").AsGuid().Nullable()
                    .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();

                // No constraint name is given, so FluentMigrator derives one. Rule.None adds no
                // cascade on delete or update, so a referenced relation or document cannot be
                // removed while link rows still point to it.
                this.Create.ForeignKey()
                    .FromTable("BudgetCorrectionSplitRelationDocument")
                    .ForeignColumn("BudgetCorrectionSplitRelationID")
                    .ToTable("BudgetCorrectionSplitRelation")
                    .PrimaryColumn("ID")
                    .OnDeleteOrUpdate(Rule.None);

                this.Create.ForeignKey()
                    .FromTable("BudgetCorrectionSplitRelationDocument")
                    .ForeignColumn("DocumentID")
                    .ToTable("Document")
                    .PrimaryColumn("ID")
                    .OnDeleteOrUpdate(Rule.None);
            }

            #endregion

            #region Table BudgetCorrectionSplitRelationPicture

            if (!this.Schema.Table("BudgetCorrectionSplitRelationPicture").Exists())
            {
                this.Create.Table("BudgetCorrectionSplitRelationPicture")
                    .WithColumn("ID").AsGuid().PrimaryKey()
                    .WithColumn("BudgetCorrectionSplitRelationID").AsGuid().NotNullable()
                    .WithColumn("PictureID").AsGuid().NotNullable()
                    .WithColumn("SequenceNr").AsInt32().NotNullable()
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("Created").AsDateTime().NotNullable()
                    .WithColumn("Modified").AsDateTime().NotNullable()
                    .WithColumn("ModifiedBy").AsGuid().Nullable()
                    .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();

                this.Create.ForeignKey()
                    .FromTable("BudgetCorrectionSplitRelationPicture")
                    .ForeignColumn("BudgetCorrectionSplitRelationID")
                    .ToTable("BudgetCorrectionSplitRelation")
                    .PrimaryColumn("ID")
                    .OnDeleteOrUpdate(Rule.None);

                this.Create.ForeignKey()
                    .FromTable("BudgetCorrectionSplitRelationPicture")
                    .ForeignColumn("PictureID")
                    .ToTable("Picture")
                    .PrimaryColumn("ID")
                    .OnDeleteOrUpdate(Rule.None);
            }

            #endregion
        }
		
		public override void Down()
		{
		}
	}
}
