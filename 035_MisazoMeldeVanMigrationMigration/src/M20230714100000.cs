/*
 * Adds a required integer SequenceNr column to Calculation, and skips all of it when the column
 * already exists.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20230714100000)]
    public class M20230714100000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("Calculation").Column("SequenceNr").Exists()) return;

            // The column is created nullable so existing rows can be set to 0 before NOT NULL is
            // enforced.
            Create.Column("SequenceNr").OnTable("Calculation").AsInt32().Nullable();
            Execute.Sql("UPDATE [Calculation] SET SequenceNr = 0");
            Alter.Table("Calculation").AlterColumn("SequenceNr").AsInt32().NotNullable();
        }

        public override void Down()
        {
        }
    }
}
