/*
 * Drops the IsInSmartDok column from CostGroup only when that column is present, so a database
 * that already lacks it is left unchanged.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20190329100930, TransactionBehavior.Default)]
    public class M20190329100930 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if(Schema.Table("CostGroup").Column("IsInSmartDok").Exists())
            {
                // The default constraint is removed first because SQL Server will not drop a
                // column that a default is still bound to.
                Delete.DefaultConstraint().OnTable("CostGroup").OnColumn("IsInSmartDok");

                Delete.Column("IsInSmartDok").FromTable("CostGroup");
            }
        }

        public override void Down()
        {
        }
    }    
}
