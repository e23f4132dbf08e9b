/*
 * Drops four Summary tables when SummaryResource exists. Only SummaryResource is checked, so the
 * other three must exist too or their drops fail.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20201126135200L)]
    public class M20201126135200 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if(Schema.Table("SummaryResource").Exists())
            {
                Delete.Table("SummaryResource");
                Delete.Table("SummaryCostGroup");
                Delete.Table("SummaryIncomingInvoice");
                Delete.Table("SummaryTimework");
            }
        }

        public override void Down()
        {
        }
    }
}
