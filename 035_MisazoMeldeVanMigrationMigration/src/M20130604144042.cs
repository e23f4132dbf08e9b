/*
 * Adds a MarkupPercent decimal to tbl_Subcontractor, then retypes outgoing invoices. The column is
 * added only when it is missing. Its default of 0 gives existing rows a value, so NotNullable does
 * not fail.
 */
using System.Linq;

using FluentMigrator;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Migration.Migrations; 
namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20130604144042)]
	public class M20130604144042: FluentMigrator.Migration
	{
		public override void Up()
		{
            if (!Schema.Table("tbl_Subcontractor").Column("MarkupPercent").Exists())
            {
                Alter.Table("tbl_Subcontractor")
                    .AddColumn("MarkupPercent").AsDecimal()
                    .NotNullable().WithDefaultValue(0);
            }
            // Sets DimOutgoingInvoiceTypeID to ADDITIONTAX on each REGULAR invoice that has at
            // least one item whose budget has an AdditionID. Invoices already changed are no
            // longer REGULAR, so a second run finds nothing to update.
            Execute.Sql(@"update tbl_OutgoingInvoice set DimOutgoingInvoiceTypeID = 'ADDITIONTAX' 
	                    from 
	                    (
		                    select distinct ID, DimOutgoingInvoiceTypeID from tbl_OutgoingInvoice
		                    where DimOutgoingInvoiceTypeID = 'REGULAR' and ID in 
		                    (
			                    select OutgoingInvoiceID from tbl_OutgoingInvoiceItem oii
			                    inner join tbl_Budget b on b.ID = oii.BudgetID and b.AdditionID is not null
		                    )
	                    ) t where t.ID = tbl_OutgoingInvoice.ID");
        }

		public override void Down()
		{
		}
	}
}
