/*
 * Moves Budget's XML standard version onto a plain integer column and deletes four lookup tables.
 * Nothing is done if DimTimeworkExport is missing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20180227130800)]
    public class M20180227130800 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("DimTimeworkExport").Exists() == false)
                return;

            Delete.ForeignKey("FK_Budget_DimXMLStandardVersionID_DimXMLStandardVersion_ID").OnTable("Budget");

            // Only nulls are rewritten here. Other existing values are kept and must already
            // convert to an integer for the non-null Int32 change below.
            Execute.Sql(@"update [Budget] set DimXmlStandardVersionId = '0' where DimXmlStandardVersionId is null");

            Rename.Column("DimXmlStandardVersionId").OnTable("Budget").To("XmlStandardVersion");

            Alter.Table("Budget").AlterColumn("XmlStandardVersion").AsInt32().NotNullable();

            Delete.Table("DimTimeworkExport");
            Delete.Table("DimTimeworkImport");
            Delete.Table("DimVatRate");
            Delete.Table("DimXmlStandardVersion");
        }

        public override void Down()
        {

        }
    }
}
