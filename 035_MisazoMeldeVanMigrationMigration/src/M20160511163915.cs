/*
 * Adds storage for logged HTTP exchanges. Up creates the CollaborationLogging table and its
 * SessionID index only when the table is missing, then separately adds a Logging flag to
 * CollaborationSettings. Each guard lets the step run on a partly migrated database.
 */
namespace Misazo.MeldeVan.Migration.Migrations
{
	using FluentMigrator;
	/// <summary>
	/// Power project connected to Gemini
	/// Table "CollaborationLogging"
	/// Optional logging
	/// </summary>
	[Migration(20160511163915)]
	public class M20160511163915 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// The index is built inside this same guard, so an existing table is left untouched,
			// index included.
			if (!Schema.Table("CollaborationLogging").Exists())
			{
				Create.Table("CollaborationLogging")
					.WithColumn(nameof(Domain.DataEntities.CollaborationLogging.ID)).AsGuid().PrimaryKey()
					.WithColumn(nameof(Domain.DataEntities.CollaborationLogging.SessionID)).AsGuid().Nullable()
					.WithColumn(nameof(Domain.DataEntities.CollaborationLogging.Timestamp)).AsDateTime().NotNullable()
					.WithColumn(nameof(Domain.DataEntities.CollaborationLogging.Method)).AsString(20).NotNullable()
					.WithColumn(nameof(Domain.DataEntities.CollaborationLogging.RequestUri)).AsString(2083).NotNullable() // 2083 - the maximum URL length supported by Internet Explorer
					.WithColumn("RequestHeaders").AsString(int.MaxValue).Nullable()
					.WithColumn("RequestContent").AsString(int.MaxValue).Nullable()
					.WithColumn(nameof(Domain.DataEntities.CollaborationLogging.StatusCode)).AsInt32().NotNullable()
					.WithColumn("ResponseHeaders").AsString(int.MaxValue).Nullable()
					.WithColumn("ResponseContent").AsString(int.MaxValue).Nullable()
					.WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
					.WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentDateTime)
					.WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentDateTime)
					.WithColumn("ModifiedBy").AsGuid().Nullable();

				// Rows of one session can be found by SessionID, which is nullable and not unique
				// here.
				Create.Index().OnTable("CollaborationLogging")
					.OnColumn(nameof(Domain.DataEntities.CollaborationLogging.SessionID));
			}

			if (!Schema.Table("CollaborationSettings").Column("Logging").Exists())
			{
				// A NotNullable column can be added to a table that already holds rows because of
				// the default; each existing row gets false.
				Create.Column("Logging").OnTable("CollaborationSettings").AsBoolean().NotNullable().WithDefaultValue(false);
			}
		}

		/// <summary>
		/// Down is empty, so a rollback leaves the table, index and column in place.
		/// </summary>
		public override void Down()
		{
			// No reverting implemented for this migration
		}
	}
}
