/*
 * Stores the order type as a byte code on Order instead of a lookup key, then deletes the order
 * type and order status lookup tables. Everything is skipped when DimOrderType is absent.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20180228095500)]
    public class M20180228095500 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("DimOrderType").Exists() == false)
                return;

            Delete.ForeignKey("FK_Order_DimOrderTypeID_DimOrderType_ID").OnTable("Order");

            // 'ORDER' becomes '1' and 'OFFER' becomes '2'; null or any other key becomes '0'.
            Execute.Sql(@"update [Order] set DimOrderTypeId = case DimOrderTypeId
					when 'ORDER' then '1'
					when 'OFFER' then '2'
					else '0' end");

            Rename.Column("DimOrderTypeId").OnTable("Order").To("OrderType");

            Alter.Table("Order").AlterColumn("OrderType").AsByte().NotNullable();

            Delete.Table("DimOrderType");
            Delete.Table("DimOrderStatus");
        }

        public override void Down()
        {

        }
    }
}
