/*
 * Moves each live TenderBudget off an expired budget onto that budget's child. It repeats until a
 * pass changes no rows, so chains of expired revisions are followed to the end.
 */
using Dapper;
using FluentMigrator;
using System.Linq;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [FluentMigrator.Migration(20181002100000)]
    public class M20181002100000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            Execute.WithConnection((conn, tran) =>
            {
                int affRows = -1;
                while(affRows != 0)
                {
                    // Each pass moves one step along ParentId. For example, for the chain A→B→C
                    // with A and B expired, two passes reach C and a third pass changes nothing.
                    affRows = conn.Execute(@"
						update tb set BudgetId = b2.Id
						from TenderBudget tb
						inner join Budget b on b.Id = tb.BudgetId and b.ExpiredRevNr is not null
						inner join Budget b2 on b2.ParentId = b.Id
						where tb.IsDeleted=0 and b.IsDeleted=0 and b2.IsDeleted=0"
                        , null, tran);
                    
                   
                }
            });

        }

        public override void Down()
        {

        }
    }
}
