/*
 * Turns Tender's status and type lookups into numeric byte columns on Tender and deletes the two
 * lookup tables. All of it is skipped when DimTenderStatus no longer exists.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20180227120500)]
    public class M20180227120500 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("DimTenderStatus").Exists() == false)
                return;

            Delete.ForeignKey("FK_Tender_DimTenderStatus").OnTable("Tender");
            Delete.ForeignKey("FK_Tender_DimTenderType").OnTable("Tender");

            // Codes follow the listed order, so 'SENT' becomes '8'; null or unlisted statuses
            // become '0'.
            Execute.Sql(@"update [Tender] set DimTenderStatusId = case DimTenderStatusId
					when 'CANCELED' then '1'
					when 'ORDERED' then '2'
					when 'AGREEMENT' then '3'
					when 'SUPPLIER' then '4'
					when 'OFFERS' then '5'
					when 'TOBUDGET' then '6'
					when 'PREPARATION' then '7'
					when 'SENT' then '8'
					else '0' end");
            // 'POST' becomes '1' and 'RESOURCE' becomes '2'. Everything else, null included,
            // becomes '0', so the change to a non-null byte succeeds.
            Execute.Sql(@"update [Tender] set DimTenderTypeId = case DimTenderTypeId
					when 'POST' then '1'
					when 'RESOURCE' then '2'
					else '0' end");

            Rename.Column("DimTenderStatusId").OnTable("Tender").To("TenderStatus");
            Rename.Column("DimTenderTypeId").OnTable("Tender").To("TenderType");

            Alter.Table("Tender").AlterColumn("TenderStatus").AsByte().NotNullable();
            Alter.Table("Tender").AlterColumn("TenderType").AsByte().NotNullable();

            Delete.Table("DimTenderStatus");
            Delete.Table("DimTenderType");
        }

        public override void Down()
        {

        }
    }
}
