/*
 * Renames WorkCode.UnitLabel to QuantityRule and BudgetXml.CodeTitle to WorkCodeTitle.
 */
using FluentMigrator;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20190502110000, TransactionBehavior.Default)]
    public class M20190502110000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if(Schema.Table("WorkCode").Column("UnitLabel").Exists())
            {
                Rename.Column("UnitLabel").OnTable("WorkCode").To("QuantityRule");
                // Only UnitLabel is checked, so this rename expects CodeTitle to still exist
                // whenever UnitLabel does.
                Rename.Column("CodeTitle").OnTable("BudgetXml").To("WorkCodeTitle");
            }
        }
        public override void Down()
        {
        }
    }    
}
