/*
 * Drops four VAT-related columns from Budget, and runs only while VatFreeAmount still exists.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20181213100000)]
	public class M20181213100000 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if(Schema.Table("Budget").Column("VatFreeAmount").Exists())
			{
				// Each default constraint is removed before its column, because SQL Server will
				// not drop a column that has a bound default.
				Delete.DefaultConstraint().OnTable("Budget").OnColumn("VatFreeAmount");
				Delete.DefaultConstraint().OnTable("Budget").OnColumn("VatFreePercent");	
				Delete.DefaultConstraint().OnTable("Budget").OnColumn("VatBasis");
				Delete.DefaultConstraint().OnTable("Budget").OnColumn("FixedVatFreeAmount");
				// These drops rely on all four columns existing together with VatFreeAmount.
				Delete.Column("VatFreeAmount").FromTable("Budget");
				Delete.Column("VatFreePercent").FromTable("Budget");
				Delete.Column("VatBasis").FromTable("Budget");
				Delete.Column("FixedVatFreeAmount").FromTable("Budget");
			}
		}

		public override void Down()
		{
		}
	}
}
