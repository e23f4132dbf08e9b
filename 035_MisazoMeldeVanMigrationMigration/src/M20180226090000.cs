/*
 * Replaces OutgoingInvoice's invoice-type code column with a non-null byte column named
 * OutgoingInvoiceType and deletes the DimOutgoingInvoiceType lookup table, after first dropping
 * the foreign key that points to it.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20180226090000)]
    public class M20180226090000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("DimOutgoingInvoiceType").Exists())
            {
                Delete.ForeignKey("FK_OutgoingInvoice_DimOutgoingInvoiceType").OnTable("OutgoingInvoice");

                // Every row gets a digit string: the seven listed codes map to 1 through 7, and
                // NULL or anything else maps to 0. This leaves only values in that range for the
                // byte conversion below.
                Execute.Sql(@"update [OutgoingInvoice] set DimOutgoingInvoiceTypeId = case DimOutgoingInvoiceTypeId
					when 'REGULAR' then '1'
					when 'CLOSING' then '2'
					when 'ADDITION' then '3'
					when 'ORDER' then '4'
					when 'REGULARTAX' then '5'
					when 'CLOSINGTAX' then '6'
					when 'ADDITIONTAX' then '7'
					else '0' end");

                Rename.Column("DimOutgoingInvoiceTypeId").OnTable("OutgoingInvoice").To("OutgoingInvoiceType");
                Alter.Table("OutgoingInvoice").AlterColumn("OutgoingInvoiceType").AsByte().NotNullable();

                Delete.Table("DimOutgoingInvoiceType");
            }
        }

        public override void Down()
        {
        }
    }
}
