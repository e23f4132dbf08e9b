/*
 * Adds a NOT NULL SequenceNr to three document tables and numbers the existing documents 1, 2, 3
 * within each parent, in Created order.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20240419093000)]
public class M20240419093000 : FluentMigrator.Migration {
  public override void Up() {
    // Only AdditionDocument is checked, so the three columns are assumed to be created together.
    if (!Schema.Table("AdditionDocument").Column("SequenceNr").Exists()) {
      Create.Column("SequenceNr").OnTable("AdditionDocument").AsInt32().Nullable();
      Create.Column("SequenceNr").OnTable("MeasurementItemDocument").AsInt32().Nullable();
      Create.Column("SequenceNr").OnTable("OutgoingInvoiceDocument").AsInt32().Nullable();

      // ROW_NUMBER restarts for each AdditionId; for example, one addition's documents created in
      // the order A, B, C get 1, 2, 3. Updating through the derived table writes nr back to the
      // base rows.
      Execute.Sql(@"UPDATE t set t.SequenceNr = t.nr from (select SequenceNr, ROW_NUMBER() OVER(PARTITION BY [AdditionId] ORDER BY [Created]) as nr from AdditionDocument) t");
      Execute.Sql(@"UPDATE t set t.SequenceNr = t.nr from (select SequenceNr, ROW_NUMBER() OVER(PARTITION BY [MeasurementItemId] ORDER BY [Created]) as nr from MeasurementItemDocument) t");
      Execute.Sql(@"UPDATE t set t.SequenceNr = t.nr from (select SequenceNr, ROW_NUMBER() OVER(PARTITION BY [OutgoingInvoiceId] ORDER BY [Created]) as nr from OutgoingInvoiceDocument) t");

      // These run after the backfill, which gives every row a number; before it, the NOT NULL
      // change would fail.
      Alter.Table("AdditionDocument").AlterColumn("SequenceNr").AsInt32().NotNullable();
      Alter.Table("MeasurementItemDocument").AlterColumn("SequenceNr").AsInt32().NotNullable();
      Alter.Table("OutgoingInvoiceDocument").AlterColumn("SequenceNr").AsInt32().NotNullable();
    }
  }

  public override void Down() {
  }
}
