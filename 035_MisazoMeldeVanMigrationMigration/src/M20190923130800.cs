/*
 * Drops Calculation.SequenceNr when present, removing its default constraint first because SQL
 * Server won't drop a column still bound to one; Down is empty.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20190923130800)]
	public class M20190923130800 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (base.Schema.Table("Calculation").Column("SequenceNr").Exists())
			{
				base.Delete.DefaultConstraint().OnTable("Calculation").OnColumn("SequenceNr");
				base.Delete.Column("SequenceNr").FromTable("Calculation");
			}
		}

		public override void Down()
		{
		}
	}
}
