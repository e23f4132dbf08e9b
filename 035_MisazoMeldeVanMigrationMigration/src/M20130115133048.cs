/*
 * Seeds three rows into tbl_DimOutgoingInvoiceType. Each insert is wrapped in IF NOT EXISTS on its
 * ID, so rows already present are kept, names included, and rerunning adds no duplicates.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20130115133048L)]
public class M20130115133048 : FluentMigrator.Migration
{
    public override void Up()
    {
        Execute.Sql("IF NOT EXISTS(SELECT 1 FROM tbl_DimOutgoingInvoiceType WHERE ID='REGULARTAX') INSERT INTO tbl_DimOutgoingInvoiceType (ID, [Name]) VALUES('REGULARTAX', 'Regular invoice, all taxed')");
        Execute.Sql("IF NOT EXISTS(SELECT 1 FROM tbl_DimOutgoingInvoiceType WHERE ID='CLOSINGTAX') INSERT INTO tbl_DimOutgoingInvoiceType (ID, [Name]) VALUES('CLOSINGTAX', 'Closing invoice, all taxed')");
        // The stored name for this row ends with a space.
        Execute.Sql("IF NOT EXISTS(SELECT 1 FROM tbl_DimOutgoingInvoiceType WHERE ID='ADDITIONTAX') INSERT INTO tbl_DimOutgoingInvoiceType (ID, [Name]) VALUES('ADDITIONTAX', 'Addition invoice, all taxed ')");
    }

    public override void Down()
    {
    }
}
