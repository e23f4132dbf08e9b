/*
 * Applies five independent changes, each behind its own existence check, so any change that has
 * already run is skipped. It adds a SmartDok id to Project, removes two Timework flags, adds and
 * fills a sub-project number on Addition, and replaces Timework.ImportId with an integer column.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20190111162539)]
	public class M20190111162539 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if(!Schema.Table("Project").Column("SmartDokProjectId").Exists())
			{
				Create.Column("SmartDokProjectId").OnTable("Project").AsInt32().Nullable();
			}

			// Each flag's default is dropped before the flag itself, because SQL Server will not
			// drop a column that has a bound default.
			if(Schema.Table("Timework").Column("IsAddition").Exists())
			{
				Delete.DefaultConstraint().OnTable("Timework").OnColumn("IsAddition");
				Delete.Column("IsAddition").FromTable("Timework");
			}

			if(Schema.Table("Timework").Column("IsOrder").Exists())
			{
				Delete.DefaultConstraint().OnTable("Timework").OnColumn("IsOrder");
				Delete.Column("IsOrder").FromTable("Timework");
			}

			if(!Schema.Table("Addition").Column("SmartDokSubProjectNumber").Exists())
			{
				Create.Column("SmartDokSubProjectNumber").OnTable("Addition").AsString(50).Nullable();
				// Only additions flagged IsInSmartDok get a number copied from SequenceNr; all
				// other rows stay null.
				Execute.Sql("UPDATE [Addition] SET [SmartDokSubProjectNumber] = [SequenceNr] WHERE [IsInSmartDok] = 1");
			}

			if(Schema.Table("Timework").Column("ImportId").Exists())
			{
				Create.Column("SmartDokWorkHourId").OnTable("Timework").AsInt32().Nullable();
				// NULLIF turns empty strings into null, and TRY_PARSE yields null for text that is
				// not an integer; for example, '42' becomes 42 and 'abc' becomes null, so a bad
				// value does not abort the update.
				Execute.Sql("UPDATE [Timework] SET [SmartDokWorkHourId] = TRY_PARSE(NULLIF([ImportId], '') AS INT) WHERE [ImportId] IS NOT NULL");
				// ImportId is dropped only after its values have been copied, which the
				// declaration order guarantees.
				Delete.Column("ImportId").FromTable("Timework");
			}
		}

		public override void Down()
		{
		}
	}
}
