/*
 * Moves the PreviousQuantity column from BudgetCorrectionSplit to BudgetCorrectionSplitRelation
 * without copying any values.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20150429104913)]
    public class M20150429104913 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (this.Schema.Table("BudgetCorrectionSplit").Column("PreviousQuantity").Exists())
            {
                Delete.Column("PreviousQuantity").FromTable("BudgetCorrectionSplit");
            }

            if (!this.Schema.Table("BudgetCorrectionSplitRelation").Column("PreviousQuantity").Exists())
            {
                // With 24 digits and a scale of 6, the column holds up to 18 digits before the
                // point. The default of 0 fills existing rows.
                Alter.Table("BudgetCorrectionSplitRelation").AddColumn("PreviousQuantity").AsDecimal(24, 6).NotNullable().WithDefaultValue(0);
            }
        }

        public override void Down()
        {
        }
    }
}
