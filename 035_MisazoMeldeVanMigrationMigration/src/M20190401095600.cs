/*
 * Removes the WorkerMachineRelation table if it exists, so the migration also runs on databases
 * where the table was never created or has already been removed.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20190401095600, TransactionBehavior.Default)]
    public class M20190401095600 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if(Schema.Table("WorkerMachineRelation").Exists())
            {
                Delete.Table("WorkerMachineRelation");
            }
        }

        public override void Down()
        {
        }
    }    
}
