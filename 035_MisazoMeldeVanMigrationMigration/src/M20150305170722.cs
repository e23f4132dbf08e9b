/*
 * Extends Resource with twelve new columns: import and article identifiers, three decimal price
 * figures and five nullable text columns. There are no existence checks, so this migration expects
 * none of these columns to exist yet.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20150305170722)]
    public class M20150305170722 : FluentMigrator.Migration
    {
        public override void Up()
        {
            Alter.Table("Resource").AddColumn("ImportID").AsString(100).Nullable();
            Alter.Table("Resource").AddColumn("ArticleNr").AsString(100).Nullable();
            // Decimal(24,6) keeps six digits after the point and up to 18 before it. NOT NULL
            // together with a default of 0 lets existing rows receive 0 instead of making the add
            // fail.
            Alter.Table("Resource").AddColumn("RetailPrice").AsDecimal(24,6).NotNullable().WithDefaultValue(0);
            Alter.Table("Resource").AddColumn("PurchasePrice").AsDecimal(24, 6).NotNullable().WithDefaultValue(0);
            Alter.Table("Resource").AddColumn("Discount").AsDecimal(24, 6).NotNullable().WithDefaultValue(0);
            // NOBBNr is capped at 8 characters, far shorter than the other identifier columns
            // here.
            Alter.Table("Resource").AddColumn("NOBBNr").AsString(8).Nullable();
            Alter.Table("Resource").AddColumn("ProductID").AsString(50).Nullable();
            // Text1 to Text5 get default display names from the rows that the CustomColumnName
            // migration inserts.
            Alter.Table("Resource").AddColumn("Text1").AsString(int.MaxValue).Nullable();
            Alter.Table("Resource").AddColumn("Text2").AsString(int.MaxValue).Nullable();
            Alter.Table("Resource").AddColumn("Text3").AsString(int.MaxValue).Nullable();
            Alter.Table("Resource").AddColumn("Text4").AsString(int.MaxValue).Nullable();
            Alter.Table("Resource").AddColumn("Text5").AsString(int.MaxValue).Nullable();
        }

        public override void Down()
        {
        }
    }
}
