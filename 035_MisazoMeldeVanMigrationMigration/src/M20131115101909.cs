/*
 * Adds a nullable Frequency string column, up to 150 characters, to tbl_Calculation when it is
 * absent.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20131115101909)]
    public class M20131115101909 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // The existence check makes Up a no-op when the column is already present.
            if (!Schema.Table("tbl_Calculation").Column("Frequency").Exists())
            {
                Alter.Table("tbl_Calculation")
                    .AddColumn("Frequency")
                    .AsString(150)
                    .Nullable();
            }
        }

        public override void Down()
        {
            
        }
    }
}
