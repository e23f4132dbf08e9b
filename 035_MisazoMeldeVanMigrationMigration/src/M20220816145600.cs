/*
 * Adds ascending indexes on BudgetId to the Calculation, BudgetXml and BudgetDescription tables.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// Added missing BudgetId indexes on Calculation, BudgetXml and BudgetDescription tables.
    /// </summary>
    [Migration(20220816145600, TransactionBehavior.Default)]
    public class M20220816145600 : FluentMigrator.Migration
    {
        /// <inheritdoc />
        public override void Up()
        {
            // Only the Calculation index is checked, against the name generated for an unnamed
            // index on that column. If that index already exists, the other two indexes are not
            // created either.
            if (!Schema.Table("Calculation").Index("IX_Calculation_BudgetId").Exists())
            {
                Create.Index().OnTable("Calculation").OnColumn("BudgetId").Ascending();
                Create.Index().OnTable("BudgetXml").OnColumn("BudgetId").Ascending();
                Create.Index().OnTable("BudgetDescription").OnColumn("BudgetId").Ascending();
            }
        }

        /// <inheritdoc />
        public override void Down()
        {
        }
    }
}
