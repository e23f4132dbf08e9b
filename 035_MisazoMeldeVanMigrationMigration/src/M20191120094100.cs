/*
 * Turns Budget's IsNumericSeqNr1 and IsNumericSeqNr2 into non-nullable booleans that no longer
 * have default values.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20191120094100)]	
	public class M20191120094100 : FluentMigrator.Migration
	{
		public override void Up()
		{
            // Defaults are dropped first because SQL Server will not alter a column bound to a
            // default constraint; the alter fails if any row holds NULL.
            Delete.DefaultConstraint().OnTable("Budget").OnColumn("IsNumericSeqNr1");
            Delete.DefaultConstraint().OnTable("Budget").OnColumn("IsNumericSeqNr2");
            Alter.Column("IsNumericSeqNr1").OnTable("Budget").AsBoolean().NotNullable();
            Alter.Column("IsNumericSeqNr2").OnTable("Budget").AsBoolean().NotNullable();
        }

		public override void Down()
		{
		}
	}
}
