namespace Misazo.MeldeVan.Migration.Migrations
{
	using FluentMigrator;
	/// <summary>
	/// Power project connected to Gemini
	/// Table "CollaborationSettings"
	/// Relocate value "SyncPeriod" remarks User table
	/// Set initial settings
	/// </summary>
	[Migration(20160429110323)]
	public class M20160429110323 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// MELDEVAN-6284:1
			if (Schema.Table("User").Column("SyncPeriod").Exists())
			{
				// SQL Server refuses to drop a column that still has a default constraint bound to
				// it, so the constraint must be removed first.
				Delete.DefaultConstraint().OnTable("User").OnColumn("SyncPeriod");
				Delete.Column("SyncPeriod").FromTable("User");
			}

			// The guard keeps the migration rerunnable: the table and its seed row are only
			// created together, so an existing table is never seeded twice.
			if (!Schema.Table("CollaborationSettings").Exists())
			{
				Create.Table("CollaborationSettings")
					.WithColumn(nameof(Domain.DataEntities.CollaborationSettings.ID)).AsGuid().PrimaryKey()
					.WithColumn(nameof(Domain.DataEntities.CollaborationSettings.SyncInterval)).AsInt32().NotNullable()
					.WithColumn(nameof(Domain.DataEntities.CollaborationSettings.Url)).AsString(2083).Nullable() // 2083 - the maximum URL length supported by Internet Explorer
					.WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
					.WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentDateTime)
					.WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentDateTime)
					.WithColumn("ModifiedBy").AsGuid().Nullable();

				// MELDEVAN-6284:2
				Insert.IntoTable("CollaborationSettings").Row(new
				{
					ID = System.Guid.NewGuid(),
					SyncInterval = 120,
					Url = "https://collab-qa.example"
				});
			}
		}

		public override void Down()
		{
			// No reverting implemented for this migration
		}
	}
}
