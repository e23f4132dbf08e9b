/*
 * Fills tbl_TenderCalculationRelation.OfferID with an offer from the winning subcontractor. A
 * relation matches an offer when the subcontractor shares the relation's TenderID and has IsWinner
 * = 1, and the offer's BudgetID equals the calculation's BudgetID. Deleted relations are skipped.
 */
using System.Linq;

using FluentMigrator;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Migration.Migrations; 
namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20131008094115)]
	public class M20131008094115: FluentMigrator.Migration
	{
		public override void Up()
		{
            Execute.Sql(@"update r set r.OfferID=o.ID
                            from tbl_TenderCalculationRelation AS r
                            INNER JOIN tbl_Subcontractor AS s ON (s.TenderID=r.TenderID)
                            INNER JOIN tbl_Offer AS o ON (o.SubcontractorID=s.ID)
                            INNER JOIN tbl_Calculation AS c ON (c.ID=r.CalculationID) 
                            where 
                            c.BudgetID=o.BudgetID and s.IsWinner=1 and r.IsDeleted=0");
        }

		public override void Down()
		{
		}
	}
}
