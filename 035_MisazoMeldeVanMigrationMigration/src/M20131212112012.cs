/*
 * Adds a non-null integer SequenceNr to Calculation when it is missing, with existing rows set to
 * 0 by the default.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20131212112012)]
    public class M20131212112012 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("Calculation").Column("SequenceNr").Exists())
            {
                // The unprefixed table name means this only works after the tbl_ rename migration
                // has run.
                Alter.Table("Calculation")
                    .AddColumn("SequenceNr")
                    .AsInt32()
                    .NotNullable()
                    .WithDefaultValue(0);
            }
        }

        public override void Down()
        {
        }
    }
}
