/*
 * Fills null DimRoundingAppliedToID values on Budget with 'UNITPRICE', then makes that column a
 * required string of at most 15 characters.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
     [Migration(20150128110021)]
    public class M20150128110021 : FluentMigrator.Migration
    {
        public override void Up()
        {
            Execute.Sql("update budget set DimRoundingAppliedToID='UNITPRICE' WHERE DimRoundingAppliedToID IS NULL");

            // This has to run after the update, because changing the column to NOT NULL fails
            // while any row still holds null.
            Alter.Table("Budget").AlterColumn("DimRoundingAppliedToID").AsString(15).NotNullable();
        }

        public override void Down()
        {
        }
    }
}
