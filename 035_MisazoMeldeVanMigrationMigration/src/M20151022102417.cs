/*
 * Runs three separate guarded steps: a SyncWithGemini flag on DefaultProjectSettings, a seeded
 * DimPeriod lookup table, and period settings on Project. Each step checks only its own table or
 * column, so any step already applied is skipped.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20151022102417)]
public class M20151022102417 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (!Schema.Table("DefaultProjectSettings").Column("SyncWithGemini").Exists())
		{
			Alter.Table("DefaultProjectSettings")
				.AddColumn("SyncWithGemini")
				.AsBoolean()
				.NotNullable()
				.WithDefaultValue(false);
		}

		// DimPeriod uses short text codes of up to 15 characters as its primary key, and it gets
		// created before the Project block because Project's foreign key needs it.
		if (!Schema.Table("DimPeriod").Exists())
		{
			Create.Table("DimPeriod")
			  .WithColumn("ID")
			  .AsString(15)
			  .NotNullable()
			  .PrimaryKey()
			  .WithColumn("Name")
			  .AsString(50)
			  .NotNullable()
			  .WithColumn("IsDeleted")
			  .AsBoolean()
			  .NotNullable()
			  .WithDefaultValue(false)
			  .WithColumn("Created")
			  .AsDateTime()
			  .NotNullable()
			  .WithDefault(SystemMethods.CurrentUTCDateTime)
			  .WithColumn("Modified")
			  .AsDateTime()
			  .NotNullable()
			  .WithDefault(SystemMethods.CurrentUTCDateTime)
			  .WithColumn("ModifiedBy")
			  .AsGuid()
			  .Nullable();

			// Seeding sits inside the creation branch, so a rerun does not insert the four codes
			// again and break the primary key.
			Insert.IntoTable("DimPeriod").Row(new { ID = "DAY", Name = "Dag" });
			Insert.IntoTable("DimPeriod").Row(new { ID = "WEEK", Name = "Uke" });
			Insert.IntoTable("DimPeriod").Row(new { ID = "MONTH", Name = "Måned" });
			Insert.IntoTable("DimPeriod").Row(new { ID = "QUARTER", Name = "Kvartal" });
		}

		// Only SyncWithGemini is checked here, so DimPeriodID, PeriodLength and the foreign key
		// are added together with it.
		if (!Schema.Table("Project").Column("SyncWithGemini").Exists())
		{
			Alter.Table("Project")
				.AddColumn("SyncWithGemini")
				.AsBoolean()
				.WithDefaultValue(false)
				.NotNullable();

			// DimPeriodID matches the 15-character length of DimPeriod.ID and is nullable, so
			// existing projects need no period.
			Alter.Table("Project")
				.AddColumn("DimPeriodID")
				.AsString(15)
				.Nullable();

			// The default of 0 gives existing rows a value, which lets the column be non-null.
			Alter.Table("Project")
				.AddColumn("PeriodLength")
				.AsInt32()
				.WithDefaultValue(0)
				.NotNullable();

			Create.ForeignKey()
				.FromTable("Project")
				.ForeignColumn("DimPeriodID")
				.ToTable("DimPeriod")
				.PrimaryColumn("ID");
		}
	}

	public override void Down()
	{
	}
}
