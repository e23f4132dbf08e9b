/*
 * Adds two tables if they are absent: BudgetCorrectionSplit, tied to Budget, and
 * BudgetCorrectionSplitRelation, which links BudgetCorrection rows to split rows with a quantity.
 * Each table and its foreign keys sit inside one existence check, so a table already present is
 * skipped along with its keys. The split table must be created before the relation table's key to
 * it.
 */
using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// FluentMigrator orders and records migrations by this number, so changing it makes the
    /// migration run again as a new one.
    /// </summary>
    [Migration(20141126160755)]
    public class M20141126160755 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("BudgetCorrectionSplit").Exists())
            {
                // Int32.MaxValue length maps to an unbounded string type, and RowVersion's
                // TIMESTAMP values are set by the database on each write.
                Create.Table("BudgetCorrectionSplit")
                    .WithColumn("ID").AsGuid().PrimaryKey()
                    .WithColumn("BudgetID").AsGuid().NotNullable()
                    .WithColumn("Description").AsString(Int32.MaxValue).NotNullable()
                    .WithColumn("PreviousQuantity").AsDecimal(24, 6).NotNullable()
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("Created").AsDateTime().Nullable()
                    .WithColumn("Modified").AsDateTime().Nullable()
                    .WithColumn("ModifiedBy").AsGuid().Nullable()
                    .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
                Create.ForeignKey()
                    .FromTable("BudgetCorrectionSplit").ForeignColumn("BudgetID")
                    .ToTable("Budget").PrimaryColumn("ID")
                    .OnDeleteOrUpdate(System.Data.Rule.None);
            }

            if (!Schema.Table("BudgetCorrectionSplitRelation").Exists())
            {
                Create.Table("BudgetCorrectionSplitRelation")
                    .WithColumn("ID").AsGuid().PrimaryKey()
                    .WithColumn("BudgetCorrectionID").AsGuid().NotNullable()
                    .WithColumn("BudgetCorrectionSplitID").AsGuid().NotNullable()
                    .WithColumn("Quantity").AsDecimal(24, 6).NotNullable()
                    .WithColumn("Notes").AsString(Int32.MaxValue).NotNullable()
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("Created").AsDateTime().Nullable()
                    .WithColumn("Modified").AsDateTime().Nullable()
                    .WithColumn("ModifiedBy").AsGuid().Nullable()
                    .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
                Create.ForeignKey()
                    .FromTable("BudgetCorrectionSplitRelation").ForeignColumn("BudgetCorrectionID")
                    .ToTable("BudgetCorrection").PrimaryColumn("ID")
                    .OnDeleteOrUpdate(System.Data.Rule.None);
                // This key relies on BudgetCorrectionSplit, which is created in the first block.
                Create.ForeignKey()
                    .FromTable("BudgetCorrectionSplitRelation").ForeignColumn("BudgetCorrectionSplitID")
                    .ToTable("BudgetCorrectionSplit").PrimaryColumn("ID")
                    .OnDeleteOrUpdate(System.Data.Rule.None);
            }
        }

        /// <summary>
        /// Rolling back removes nothing, so both tables and their data stay.
        /// </summary>
        public override void Down()
        { }
    }
}
