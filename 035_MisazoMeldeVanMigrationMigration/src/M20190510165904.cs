/*
 * Renames ReportTemplate to DocumentTemplate and drops the tr_ReportTemplate trigger if there is
 * one.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20190510165904, TransactionBehavior.Default)]
    public class M20190510165904 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("ReportTemplate").Exists())
            {
                Rename.Table("ReportTemplate").To("DocumentTemplate");
                // The trigger is looked up by name in sys.triggers, so DROP TRIGGER runs only when
                // the trigger exists and does nothing otherwise.
                Execute.Sql("IF EXISTS (SELECT 1 FROM sys.triggers WHERE [name] = 'tr_ReportTemplate') DROP TRIGGER tr_ReportTemplate");
            }
        }
        public override void Down()
        {
        }
    }    
}
