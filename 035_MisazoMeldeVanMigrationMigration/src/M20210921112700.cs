/*
 * Drops PostCost, PostPrice and VatIncluded from Addition while PostCost exists. Each column's
 * default constraint is removed first, because a column with a bound default cannot be dropped.
 */
using FluentMigrator;
namespace Misazo.MeldeVan.Migration.Migrations
{
	[MigrationAttribute(2021_09_21_11_27_00)]
	public class M20210921112700 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (Schema.Table("Addition").Column("PostCost").Exists())
			{
				Delete.DefaultConstraint().OnTable("Addition").OnColumn("PostCost");
				Delete.DefaultConstraint().OnTable("Addition").OnColumn("PostPrice");
				Delete.DefaultConstraint().OnTable("Addition").OnColumn("VatIncluded");

				Delete.Column("PostCost").FromTable("Addition");
				Delete.Column("PostPrice").FromTable("Addition");
				Delete.Column("VatIncluded").FromTable("Addition");
			}
		}
		public override void Down()
		{
		}
	}
}
