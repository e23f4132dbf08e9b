/*
 * Creates a Localization table and a tbl_TenderCalculationRelation link table, then moves tender
 * links out of tbl_Calculation into the link table and drops the TenderID column from
 * tbl_Calculation and tbl_Resource. Each step checks first, so pieces already present or gone are
 * skipped.
 */
using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20130227103257L)]
public class M20130227103257 : FluentMigrator.Migration
{
    public override void Up()
    {
        if (!Schema.Table("Localization").Exists())
        {
            Create
                .Table("Localization")
                .WithColumn("ID").AsInt32().PrimaryKey().Identity()
                .WithColumn("LCID").AsInt32().NotNullable()
                .WithColumn("Class").AsString(100).NotNullable()
                .WithColumn("Name").AsString(100).NotNullable()
                .WithColumn("Text").AsString(1000).NotNullable();
        }

        if (!Schema.Table("tbl_TenderCalculationRelation").Exists())
        {
            Create
                .Table("tbl_TenderCalculationRelation")
                .WithColumn("ID").AsGuid().NotNullable().PrimaryKey()
                .WithColumn("TenderID").AsGuid().NotNullable().ForeignKey("tbl_Tender", "ID")
                .WithColumn("CalculationID").AsGuid().NotNullable().ForeignKey("tbl_Calculation", "ID")
                .WithColumn("Created").AsDateTime().Nullable()
                .WithColumn("Modified").AsDateTime().Nullable()
                .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                .WithColumn("ModifiedBy").AsGuid().Nullable();
        }

        if (Schema.Table("tbl_Calculation").Column("TenderID").Exists())
        {
            // Copies each calculation's TenderID into one new relation row with a fresh GUID;
            // Created, Modified and ModifiedBy stay NULL and IsDeleted takes its default false.
            // This must run before the column is cleared below.
            Execute.Sql(@"INSERT INTO [tbl_TenderCalculationRelation] ([ID], [TenderID], [CalculationID]) SELECT NEWID(), [TenderID], [ID] FROM [tbl_Calculation] WHERE [TenderID] IS NOT NULL");

            Update.Table("tbl_Calculation").Set(new { TenderID = (Guid?)null}).AllRows();
            Delete.ForeignKey("FK_Calculation_Tender").OnTable("tbl_Calculation");
            Delete.Column("TenderID").FromTable("tbl_Calculation");
        }

        if (Schema.Table("tbl_Resource").Column("TenderID").Exists())
        {
            // Unlike calculations, resource links to tenders are cleared without being copied
            // anywhere.
            Update.Table("tbl_Resource").Set(new { TenderID = (Guid?)null}).AllRows();
            Delete.ForeignKey("FK_Resource_Tender").OnTable("tbl_Resource");
            Delete.Column("TenderID").FromTable("tbl_Resource");
        }
    }

    public override void Down()
    {
    }
}
