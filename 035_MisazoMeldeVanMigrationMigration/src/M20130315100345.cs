/*
 * Adds OriginalUnitCost to tbl_Offer as a decimal(24,6) column if it is missing. The default of 0
 * lets a not-null column be added while offer rows already exist.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20130315100345)]
    public class M20130315100345 : FluentMigrator.Migration
    {
        public override void Up() {
            if (!Schema.Table("tbl_Offer").Column("OriginalUnitCost").Exists()) {
                Alter.Table("tbl_Offer")
                    .AddColumn("OriginalUnitCost")
                    .AsDecimal(24, 6)
                    .NotNullable()
                    .WithDefaultValue(0);
            }            
        }

        public override void Down() { }        
    }
}
