/*
 * Fills tbl_OutgoingInvoiceItem.AdditionInfo on items whose budget is tied to an addition, using
 * the addition type's Name and the addition's Number. Both updates use the same join chain: item
 * to budget by BudgetID, budget to addition by AdditionID, addition to addition type by
 * DimAdditionTypeID. They differ only in whether Number is null. Those two filters cannot both be
 * true for one addition, so the updates never act on the same addition. Items without a budget
 * addition, or whose addition type is not found, are left unchanged.
 */
using System.Linq;

using FluentMigrator;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Migration.Migrations; 
namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20130610095323)]
	public class M20130610095323: FluentMigrator.Migration
	{
		public override void Up()
		{
            // Handles additions with a Number. AdditionInfo becomes Name, a space, then Number.
            // For example, type Name "Extra" and Number "12" give "Extra 12".
            Execute.Sql(@"update tbl_OutgoingInvoiceItem  set tbl_OutgoingInvoiceItem.AdditionInfo = tmp3.Name + ' ' + tmp3.Number from
                            (
	                            select tmp2.itemID as itemID ,tmp2.AdditionInfo, tmp2.Number, Name  from 
	                            (
		                            select tmp1.itemID,tmp1.AdditionInfo, tbl_Addition.Number, tbl_Addition.DimAdditionTypeID from  
		                            (
			                            select oii.ID as itemID, oii.AdditionInfo, b.AdditionID as additionID from tbl_OutgoingInvoiceItem as oii inner join tbl_Budget as b on oii.BudgetID=b.ID where b.AdditionID is not null
		                            ) 
		                            as tmp1 inner join tbl_Addition on tmp1.additionID = tbl_Addition.ID where tbl_Addition.Number is not null

	                            ) as tmp2 inner join tbl_DimAdditionType on tmp2.DimAdditionTypeID = tbl_DimAdditionType.ID
	
                            )  tmp3

                        where tbl_OutgoingInvoiceItem.ID = tmp3.itemID ");

            // Handles additions whose Number is null and writes Name alone. Under SQL Server's
            // default null handling, appending a NULL Number would make the whole value NULL,
            // which is why these rows need their own update.
            Execute.Sql(@"update tbl_OutgoingInvoiceItem  set tbl_OutgoingInvoiceItem.AdditionInfo = tmp3.Name  from
                            (
	                            select tmp2.itemID as itemID ,tmp2.AdditionInfo, tmp2.Number, Name  from 
	                            (
		                            select tmp1.itemID,tmp1.AdditionInfo, tbl_Addition.Number, tbl_Addition.DimAdditionTypeID from  
		                            (
			                            select oii.ID as itemID, oii.AdditionInfo, b.AdditionID as additionID from tbl_OutgoingInvoiceItem as oii inner join tbl_Budget as b on oii.BudgetID=b.ID where b.AdditionID is not null
		                            ) 
		                            as tmp1 inner join tbl_Addition on tmp1.additionID = tbl_Addition.ID where tbl_Addition.Number is null

	                            ) as tmp2 inner join tbl_DimAdditionType on tmp2.DimAdditionTypeID = tbl_DimAdditionType.ID
	
                            )  tmp3

                        where tbl_OutgoingInvoiceItem.ID = tmp3.itemID ");
        }

		public override void Down()
		{
		}
	}
}
