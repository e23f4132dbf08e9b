/*
 * Creates the Prognose table, keyed by a GUID and tied to Budget through BudgetID, when it is
 * missing, and then restates Created and Modified as non-null columns defaulting to the current
 * UTC time.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20150630132922)]
public class M20150630132922 : FluentMigrator.Migration
{
	public override void Up()
	{
		// Creating the table and its foreign key sit behind this check, so a rerun does not try to
		// create either one twice.
		if (!Schema.Table("Prognose").Exists())
		{
			Create.Table("Prognose")
			  .WithColumn("ID")
			  .AsGuid()
			  .PrimaryKey()
			  .WithColumn("BudgetID")
			  .AsGuid()
			  .NotNullable()
			  .WithColumn("PrognosedQuantity")
			  .AsDecimal(24, 6)
			  .NotNullable()
			  .WithDefaultValue(0)
			  .WithColumn("PrognosedPercent")
			  .AsDecimal()
			  .NotNullable()
			  .WithDefaultValue(100)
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

			// The Budget table must already exist with an ID primary key, or creating this
			// constraint fails.
			Create.ForeignKey()
			 .FromTable("Prognose")
			 .ForeignColumn("BudgetID")
			 .ToTable("Budget")
			 .PrimaryColumn("ID");
		}

		// These two alters run outside the check, so they also reshape Created and Modified on a
		// Prognose table that existed before this migration.
		Alter.Column("Created")
			.OnTable("Prognose")
			.AsDateTime()
			.NotNullable()
			.WithDefault(SystemMethods.CurrentUTCDateTime);

		Alter.Column("Modified")
			.OnTable("Prognose")
			.AsDateTime()
			.NotNullable()
			.WithDefault(SystemMethods.CurrentUTCDateTime);
	}

	public override void Down()
	{
	}
}
