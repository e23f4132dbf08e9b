namespace Misazo.MeldeVan.Migration.Migrations
{
	using FluentMigrator;
	/// <summary>
	/// Remove syncing
	/// Add "gemini connected" flag to project
	/// </summary>
	[Migration(20160701110825)]
	public class M20160701110825 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// MELDEVAN-8204
			// Remove "Sync" column from the "UserProject" table
			if (Schema.Table("UserProject").Column("Sync").Exists())
			{
				// SQL Server blocks dropping Sync while its default constraint exists, so the
				// constraint goes first.
				Delete.DefaultConstraint().OnTable("UserProject").OnColumn("Sync");
				Delete.Column("Sync").FromTable("UserProject");
			}

			// MELDEVAN-8205
			// Add "GeminiConnected" column to the "Project" table (if missing)
			if (!Schema.Table("Project").Column("GeminiConnected").Exists())
			{
				// Existing projects default to false, meaning not connected until set explicitly.
				Create.Column("GeminiConnected").OnTable("Project").AsBoolean().NotNullable().WithDefaultValue(false);
			}
		}

		public override void Down()
		{
			// No reverting implemented for this migration
		}
	}
}
