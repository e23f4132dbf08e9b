/*
 * Removes cost, margin and justification columns from Calculation and Budget in one block, guarded
 * only by Calculation.Quantity existing. Default constraints are deleted before their columns,
 * because a column with a bound default cannot be dropped. Columns with no default deleted here,
 * such as CoverSource and LastChangedCover, are dropped directly.
 */
using FluentMigrator;
namespace Misazo.MeldeVan.Migration.Migrations
{
	[MigrationAttribute(2021_10_14_09_26_00)]
	public class M20211014092600 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (Schema.Table("Calculation").Column("Quantity").Exists())
			{
				// Defaults are removed for six of the eight Calculation columns dropped below.
				Delete.DefaultConstraint().OnTable("Calculation").OnColumn("Quantity");
				Delete.DefaultConstraint().OnTable("Calculation").OnColumn("ContributionMarginPercent");
				Delete.DefaultConstraint().OnTable("Calculation").OnColumn("ContributionMargin");
				Delete.DefaultConstraint().OnTable("Calculation").OnColumn("PostUnitPrice");
				Delete.DefaultConstraint().OnTable("Calculation").OnColumn("PostUnitCost");
				Delete.DefaultConstraint().OnTable("Calculation").OnColumn("Justification");

				Delete.Column("Quantity").FromTable("Calculation");
				Delete.Column("CoverSource").FromTable("Calculation");
				Delete.Column("ContributionMarginPercent").FromTable("Calculation");
				Delete.Column("ContributionMargin").FromTable("Calculation");
				Delete.Column("Justification").FromTable("Calculation");
				Delete.Column("LastChangedCover").FromTable("Calculation");
				Delete.Column("PostUnitPrice").FromTable("Calculation");
				Delete.Column("PostUnitCost").FromTable("Calculation");



				// Budget gets the same treatment: five defaults, then six columns, with no default
				// removed for LastChangedCover. These Budget changes also depend on the
				// Calculation.Quantity check, so they run only in the same pass.
				Delete.DefaultConstraint().OnTable("Budget").OnColumn("ContributionMargin");
				Delete.DefaultConstraint().OnTable("Budget").OnColumn("ContributionMarginPercent");
				Delete.DefaultConstraint().OnTable("Budget").OnColumn("VatIncluded");
				Delete.DefaultConstraint().OnTable("Budget").OnColumn("Justification");
				Delete.DefaultConstraint().OnTable("Budget").OnColumn("IsCalculated");

				Delete.Column("ContributionMargin").FromTable("Budget");
				Delete.Column("ContributionMarginPercent").FromTable("Budget");
				Delete.Column("VatIncluded").FromTable("Budget");
				Delete.Column("LastChangedCover").FromTable("Budget");
				Delete.Column("Justification").FromTable("Budget");
				Delete.Column("IsCalculated").FromTable("Budget");
			}
		}
		public override void Down()
		{
		}
	}
}
