/*
 * Drops the IsNumericSeqNr1 and IsNumericSeqNr2 flags from Budget and turns SequenceNr1 and
 * SequenceNr2 into nullable strings of at most 10 characters. All of this runs only while
 * IsNumericSeqNr1 still exists.
 */
using FluentMigrator;
using System;
namespace Misazo.MeldeVan.Migration.Migrations
{
	[MigrationAttribute(2021_08_04_09_35_00)]
	public class M20210804093500 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (Schema.Table("Budget").Column("IsNumericSeqNr1").Exists())
			{
				Delete.Column("IsNumericSeqNr1").FromTable("Budget");
				Delete.Column("IsNumericSeqNr2").FromTable("Budget");
				Alter.Table("Budget").AlterColumn("SequenceNr1").AsString(10).Nullable();
				Alter.Table("Budget").AlterColumn("SequenceNr2").AsString(10).Nullable();
			}
		}

		public override void Down()
		{
		}
	}
}
