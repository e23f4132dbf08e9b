/*
 * Drops the Addition column DimAdditionCostSpecificaitionID when present and leaves databases
 * without it untouched.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20160809150311)]
    public class M20160809150311 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // Wrongly named column
            if (Schema.Table("Addition").Column("DimAdditionCostSpecificaitionID").Exists())
            {
                // Behind the existence check, so a database already lacking the column does not
                // fail here.
                Delete.Column("DimAdditionCostSpecificaitionID").FromTable("Addition");
            }
        }
        public override void Down()
        {

        }
    }
}
