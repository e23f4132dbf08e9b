/*
 * Merges Budget.SequenceNr3 into SequenceNr2 and drops SequenceNr3, only while SequenceNr3 still
 * exists.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	/// <summary>
	/// Created by Misazo.MeldeVan.MigrationCodeGenerator on 09.06.2025 10:18:16 +02:00
	/// </summary>
	[Migration(20250609101800)]
	public class M20250609101800 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (Schema.Table("Budget").Column("SequenceNr3").Exists())
			{
				// SequenceNr2 is widened to 100 characters first so the joined value fits.
				Alter.Table("Budget")
					.AlterColumn("SequenceNr2").AsString(100).Nullable();

				// Rows where either part is null keep SequenceNr2 as it was; '4' and '7' become
				// '4.7'.
				Execute.Sql("update [Budget] set SequenceNr2 = SequenceNr2 + '.' + SequenceNr3 where SequenceNr2 is not null and SequenceNr3 is not null");

				Delete.Column("SequenceNr3").FromTable("Budget");
			}
		}

		public override void Down()
		{
		}
	}
}
