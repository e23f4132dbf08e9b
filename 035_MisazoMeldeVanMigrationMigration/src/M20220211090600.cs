/*
 * Adds a required SequenceNr2 column to MeasurementItem and seeds it with an ordinal within each
 * BudgetId and SequenceNr group.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// Add SequenceNr2 column for user changeable sequencing.
    /// </summary>
    [Migration(20220211090600, TransactionBehavior.Default)]
    public class M20220211090600 : FluentMigrator.Migration
    {
        /// <inheritdoc />
        public override void Up()
        {
			if (!Schema.Table("MeasurementItem").Column("SequenceNr2").Exists())
			{
				Create.Column("SequenceNr2").OnTable("MeasurementItem").AsInt32().Nullable();
				// row_number restarts at 1 for each BudgetId and SequenceNr pair, in order of
				// Created and then SourceCreated. For example, three live rows sharing a budget
				// and SequenceNr 5 get 1, 2 and 3. The update on the derived table writes through
				// to MeasurementItem.
				Execute.Sql($@"
					update m set m.SequenceNr2 = m.nr
					from (select SequenceNr2, row_number() OVER(PARTITION BY BudgetId, SequenceNr ORDER BY Created, SourceCreated) as nr from MeasurementItem where IsDeleted = 0) m");
				// Deleted rows are left out of the numbering above and are still null at this
				// point, so they get 0 before the column becomes NOT NULL.
				Execute.Sql($@"update MeasurementItem set SequenceNr2 = 0 where SequenceNr2 is null");
				Alter.Table("MeasurementItem").AlterColumn("SequenceNr2").AsInt32().NotNullable();
			}
		}

        /// <inheritdoc />
        public override void Down()
        {
        }
    }
}
