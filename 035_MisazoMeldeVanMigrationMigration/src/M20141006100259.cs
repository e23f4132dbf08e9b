/*
 * Moves the per-post fields of Offer into a new TenderBudget table, so offers that share a tender
 * and identical post data point at one shared row. Up first creates the table and its keys, then
 * discards legacy parent offers and offers without a subcontractor. It fills TenderBudget from the
 * distinct remaining data, links every Offer to its row through a new TenderBudgetID, and finally
 * drops the moved columns from Offer. The whole sequence runs only if TenderBudget does not yet
 * exist, and its statements rely on running in the order written.
 */
using FluentMigrator;
using System;
using System.Data;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20141006100259)]
    public class M20141006100259 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("TenderBudget").Exists())
            {
                Create.Table("TenderBudget")
                    .WithColumn("ID").AsGuid().PrimaryKey()
                    .WithColumn("TenderID").AsGuid().NotNullable()
                    .WithColumn("BudgetID").AsGuid().Nullable()
                    .WithColumn("ResourceID").AsGuid().Nullable()
                    .WithColumn("RiskID").AsGuid().Nullable()
                    .WithColumn("PostNr").AsString(50).Nullable()
                    .WithColumn("PostID").AsString(50).Nullable()
                    .WithColumn("RequestedUnitName").AsString(50).Nullable()
                    .WithColumn("RequestedQuantity").AsDecimal(24, 6).NotNullable().WithDefaultValue(0)
                    .WithColumn("DescriptionTextID").AsGuid().Nullable()
                    .WithColumn("WorkCode").AsString(50).Nullable()
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("Created").AsDateTime().Nullable()
                    .WithColumn("Modified").AsDateTime().Nullable()
                    .WithColumn("ModifiedBy").AsGuid().Nullable()
                    .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();

                // None of these keys cascade, so deletes in the referenced tables are refused
                // while TenderBudget rows still point at them.
                Create.ForeignKey().FromTable("TenderBudget").ForeignColumn("TenderID").ToTable("Tender").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
                Create.ForeignKey().FromTable("TenderBudget").ForeignColumn("BudgetID").ToTable("Budget").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
                Create.ForeignKey().FromTable("TenderBudget").ForeignColumn("ResourceID").ToTable("Resource").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
                Create.ForeignKey().FromTable("TenderBudget").ForeignColumn("RiskID").ToTable("Risk").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
                Create.ForeignKey().FromTable("TenderBudget").ForeignColumn("DescriptionTextID").ToTable("Text").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);

                /* Forget legacy Offer structure */
                Delete.ForeignKey("FK_Offer_Offer").OnTable("Offer");
                // References from TenderCalculationRelation to parent offers are cleared before
                // the next line deletes those offers, so no row is left pointing at a removed
                // Offer.
                Execute.Sql("update TenderCalculationRelation set OfferID = null where OfferID in (select ParentID from Offer where ParentID is not null)");
                Execute.Sql("delete from Offer where ID in (select ParentID from Offer where ParentID is not null)");
                // Offers whose SubcontractorID matches no Subcontractor have no reachable tender,
                // so they would get no TenderBudget row and would block the NOT NULL change
                // further down.
                Execute.Sql("delete o from [Offer] o left join [Subcontractor] s on s.ID = o.SubcontractorID where s.ID is null");
                // DISTINCT collapses offers with the same tender and identical field values into
                // one row. For example, two subcontractors' offers on one tender for the same
                // PostNr, quantity and budget produce a single TenderBudget row. IsDeleted is part
                // of the grouping, so offers that differ only in IsDeleted get separate rows.
                Execute.Sql(@"insert into TenderBudget
						(ID, TenderID, BudgetID, ResourceID, RiskID, PostNr, PostID, RequestedUnitName, RequestedQuantity, DescriptionTextID, WorkCode, IsDeleted, Created)
					select newid(), TenderID, BudgetID, ResourceID, RiskID, PostNr, PostID, RequestedUnitName, RequestedQuantity, DescriptionTextID, WorkCode, IsDeleted, getdate()
					from (
						select distinct
							s.TenderID, o.BudgetID, o.ResourceID, o.RiskID, o.PostNr, o.PostID, o.RequestedUnitName, o.RequestedQuantity, o.DescriptionTextID, o.WorkCode, o.IsDeleted
						from Offer o inner join Subcontractor s on s.ID = o.SubcontractorID
					) t");

                // The column starts nullable because existing Offer rows have no value for it
                // until the update below fills it in.
                Alter.Table("Offer").AddColumn("TenderBudgetID").AsGuid().Nullable();
                // Plain equality is never true when both sides are null, so each nullable field
                // also matches when both are null. Without that, an offer with no BudgetID would
                // find no row, keep a null TenderBudgetID and make the NOT NULL change below fail.
                Execute.Sql(@"update o set o.TenderBudgetID = t.ID
					from Offer o
					inner join Subcontractor s on s.ID = o.SubcontractorID
					inner join TenderBudget t on t.TenderID = s.TenderID and o.IsDeleted = t.IsDeleted and t.RequestedQuantity = o.RequestedQuantity
						and ((t.BudgetID is null and o.BudgetID is null) or t.BudgetID = o.BudgetID)
						and ((t.ResourceID is null and o.ResourceID is null) or t.ResourceID = o.ResourceID)
						and ((t.RiskID is null and o.RiskID is null) or t.RiskID = o.RiskID)
						and ((t.PostNr is null and o.PostNr is null) or t.PostNr = o.PostNr)
						and ((t.PostID is null and o.PostID is null) or t.PostID = o.PostID)
						and ((t.RequestedUnitName is null and o.RequestedUnitName is null) or t.RequestedUnitName = o.RequestedUnitName)
						and ((t.DescriptionTextID is null and o.DescriptionTextID is null) or t.DescriptionTextID = o.DescriptionTextID)
						and ((t.WorkCode is null and o.WorkCode is null) or t.WorkCode = o.WorkCode)");
                Alter.Table("Offer").AlterColumn("TenderBudgetID").AsGuid().NotNullable();
                Create.ForeignKey().FromTable("Offer").ForeignColumn("TenderBudgetID").ToTable("TenderBudget").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);

                // These keys are removed before their columns, because SQL Server will not drop a
                // column that a foreign key constraint still uses.
                Delete.ForeignKey("FK_Offer_Budget").OnTable("Offer");
                Delete.ForeignKey("FK_Offer_Resource").OnTable("Offer");
                Delete.ForeignKey("FK_Offer_Risk").OnTable("Offer");
                Delete.ForeignKey("FK_Offer_Text").OnTable("Offer");
                Delete.Column("PostNr").FromTable("Offer");
                Delete.Column("PostID").FromTable("Offer");
                Delete.Column("RequestedUnitName").FromTable("Offer");
                Delete.Column("RequestedQuantity").FromTable("Offer");
                Delete.Column("WorkCode").FromTable("Offer");
                Delete.Column("BudgetID").FromTable("Offer");
                Delete.Column("ResourceID").FromTable("Offer");
                Delete.Column("RiskID").FromTable("Offer");
                Delete.Column("ParentID").FromTable("Offer");
                Delete.Column("DescriptionTextID").FromTable("Offer");
            }
        }

        public override void Down()
        {
        }
    }
}
