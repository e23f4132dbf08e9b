/*
 * Drops RetailPrice, PurchasePrice, Discount and ProductId from Resource, each in its own block so
 * a column already removed is skipped and the rest still go.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20210114110403)]
	public class M20210114110403 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (Schema.Table("Resource").Column("RetailPrice").Exists())
			{
				// The column's default constraint is removed before the column itself, because SQL
				// Server will not drop a column that still has a default bound to it.
				Delete.DefaultConstraint().OnTable("Resource").OnColumn("RetailPrice");
				Delete.Column("RetailPrice").FromTable("Resource");
			}

			if (Schema.Table("Resource").Column("PurchasePrice").Exists())
			{
				Delete.DefaultConstraint().OnTable("Resource").OnColumn("PurchasePrice");
				Delete.Column("PurchasePrice").FromTable("Resource");
			}

			if (Schema.Table("Resource").Column("Discount").Exists())
			{
				Delete.DefaultConstraint().OnTable("Resource").OnColumn("Discount");
				Delete.Column("Discount").FromTable("Resource");
			}

			if (Schema.Table("Resource").Column("ProductId").Exists())
			{
				Delete.DefaultConstraint().OnTable("Resource").OnColumn("ProductId");
				Delete.Column("ProductId").FromTable("Resource");
			}
		}

		public override void Down()
		{
		}
	}
}
