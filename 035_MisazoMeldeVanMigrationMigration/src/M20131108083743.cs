/*
 * Adds a nullable string column of up to 50 characters to tbl_Budget when it is not already there.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20131108083743)]
    public class M20131108083743 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("tbl_Budget").Column("SequenceNr3").Exists())
            {
                // Being nullable, the new column simply holds null on every existing budget row.
                Alter.Table("tbl_Budget")
                    .AddColumn("SequenceNr3")
                    .AsString(50)
                    .Nullable();
            }
        }

        public override void Down()
        {
            
        }
    }
}
