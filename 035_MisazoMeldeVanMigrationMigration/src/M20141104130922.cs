/*
 * Adds calculation grouping: a CalculationGroup table linked to Budget, and an optional group link
 * on Calculation. Each step runs only when its table or column is missing, so Up also works on a
 * database that already has part of this schema.
 */
using System.Data;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20141104130922)]
    public class M20141104130922 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // The foreign key to Budget is created only together with the table, so an existing
            // CalculationGroup table keeps the keys it already has.
            if (!Schema.Table("CalculationGroup").Exists())
            {
                Create.Table("CalculationGroup")
                  .WithColumn("ID").AsGuid().PrimaryKey()
                  .WithColumn("Name").AsString(100).NotNullable()
                  .WithColumn("BudgetID").AsGuid().NotNullable()
                  .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                  .WithColumn("Created").AsDateTime().Nullable()
                  .WithColumn("Modified").AsDateTime().Nullable()
                  .WithColumn("ModifiedBy").AsGuid().Nullable()
                  .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable()
                ;

                Create.ForeignKey()
                  .FromTable("CalculationGroup")
                  .ForeignColumn("BudgetID")
                  .ToTable("Budget")
                  .PrimaryColumn("ID")
                  .OnDeleteOrUpdate(Rule.None);
            }

            // This is checked apart from the table block, and by here CalculationGroup exists
            // either way, which the foreign key below needs.
            if (!Schema.Table("Calculation").Column("CalculationGroupID").Exists())
            {
                // The column is nullable, so existing Calculation rows stay valid without a group.
                Alter.Table("Calculation")
                  .AddColumn("CalculationGroupID").AsGuid().Nullable();

                Create.ForeignKey()
                  .FromTable("Calculation")
                  .ForeignColumn("CalculationGroupID")
                  .ToTable("CalculationGroup")
                  .PrimaryColumn("ID")
                  .OnDeleteOrUpdate(Rule.None);
            }
        }


        /// <summary>
        /// Down is empty, so a rollback leaves the table, column and keys in place.
        /// </summary>
        public override void Down()
        {
        }
    }
}
