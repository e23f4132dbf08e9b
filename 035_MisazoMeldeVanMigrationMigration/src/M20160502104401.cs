namespace Misazo.MeldeVan.Migration.Migrations
{
	using FluentMigrator;
	/// <summary>
	/// Measurement status should not be set to approved just due to a budget being sent to Gemini. This change adds in the DefaultProjectSettings and project table.
	/// </summary>
	[Migration(20160502104401)]
	public class M20160502104401 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (!Schema.Table("DefaultProjectSettings").Column("DimMeasurementStatusID").Exists())
			{
				// The non-null default fills every existing row with "SENT", which lets a NOT NULL
				// column be added to a populated table.
				Create.Column("DimMeasurementStatusID").OnTable("DefaultProjectSettings").AsString(15).NotNullable().WithDefaultValue("SENT");
				// Rule.None means deletes or updates of a referenced DimMeasurementStatus row are
				// rejected rather than cascaded, so "SENT" must exist there before this runs.
				Create.ForeignKey()
					.FromTable("DefaultProjectSettings").ForeignColumn("DimMeasurementStatusID")
					.ToTable("DimMeasurementStatus").PrimaryColumn("ID")
					.OnDeleteOrUpdate(System.Data.Rule.None);
			}
			if (!Schema.Table("Project").Column("DimMeasurementStatusID").Exists())
			{
				// Same pattern as DefaultProjectSettings: existing projects get "SENT" and the key
				// below ties them to DimMeasurementStatus.
				Create.Column("DimMeasurementStatusID").OnTable("Project").AsString(15).NotNullable().WithDefaultValue("SENT");
				Create.ForeignKey()
					.FromTable("Project").ForeignColumn("DimMeasurementStatusID")
					.ToTable("DimMeasurementStatus").PrimaryColumn("ID")
					.OnDeleteOrUpdate(System.Data.Rule.None);
			}
		}

		public override void Down()
		{
			// No reverting implemented for this migration
		}
	}
}
