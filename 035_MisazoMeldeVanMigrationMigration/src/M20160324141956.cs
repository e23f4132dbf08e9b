/*
 * Adds source-tracking columns to MeasurementObject and BudgetMeasurementItem, creates one
 * sync-metadata table for budgets and one for projects, then drops the SyncMetadata columns from
 * Project and Budget. Each step first asks Schema whether its column or table already exists, so
 * Up also runs on a database that has some of these changes. Schema checks read the database as Up
 * runs, while Create and Delete are queued and applied afterwards, so every check sees the schema
 * from before this migration.
 */
using FluentMigrator;
using System.Data;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// FluentMigrator applies migrations in ascending order of this version number and records it
    /// once applied, so Up runs only for databases that lack it.
    /// </summary>
    [Migration(20160324141956)]
    public class M20160324141956 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("MeasurementObject").Column("SourceID").Exists())
                Create.Column("SourceID").OnTable("MeasurementObject").AsGuid().Nullable();
            
            if (!Schema.Table("BudgetMeasurementItem").Column("SourceDescription").Exists())
                Create.Column("SourceDescription").OnTable("BudgetMeasurementItem").AsString(int.MaxValue).Nullable();

            if (!Schema.Table("BudgetMeasurementItem").Column("SourceCreated").Exists())
                Create.Column("SourceCreated").OnTable("BudgetMeasurementItem").AsDateTime().Nullable();

            if (!Schema.Table("BudgetMeasurementItem").Column("SourceModified").Exists())
                Create.Column("SourceModified").OnTable("BudgetMeasurementItem").AsDateTime().Nullable();

            if (!Schema.Table("BudgetSyncMetadata").Exists())
            {
                // IsDeleted defaults to false, and Created and Modified to the current UTC time,
                // when an insert leaves them out.
                Create.Table("BudgetSyncMetadata")
                    .WithColumn("ID")                   .AsGuid().PrimaryKey()
                    .WithColumn("BudgetID")             .AsGuid().NotNullable()
                    .WithColumn("ETag")                 .AsString(256).Nullable()
                    .WithColumn("Metadata")             .AsString(int.MaxValue).Nullable()
                    .WithColumn("IsDeleted")            .AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("Created")              .AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                    .WithColumn("Modified")             .AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                    .WithColumn("ModifiedBy")           .AsGuid().Nullable();

                // With Rule.None no cascade is set, so a Budget row still referenced here cannot
                // be deleted, nor its ID changed, until its metadata rows are gone.
                Create.ForeignKey().FromTable("BudgetSyncMetadata").ForeignColumn("BudgetID")
                    .ToTable("Budget").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
            }

            if (!Schema.Table("ProjectSyncMetadata").Exists())
            {
                Create.Table("ProjectSyncMetadata")
                    .WithColumn("ID")                   .AsGuid().PrimaryKey()
                    .WithColumn("ProjectID")             .AsGuid().NotNullable()
                    .WithColumn("ETag")                 .AsString(256).Nullable()
                    .WithColumn("Metadata")             .AsString(int.MaxValue).Nullable()
                    .WithColumn("IsDeleted")            .AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("Created")              .AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                    .WithColumn("Modified")             .AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                    .WithColumn("ModifiedBy")           .AsGuid().Nullable();

                Create.ForeignKey().FromTable("ProjectSyncMetadata").ForeignColumn("ProjectID")
                    .ToTable("Project").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
            }
            
            // These drops remove the columns together with their data, and Up copies none of it
            // into the new metadata tables.
            if (Schema.Table("Project").Column("SyncMetadata").Exists())
                Delete.Column("SyncMetadata").FromTable("Project");
           
            if (Schema.Table("Budget").Column("SyncMetadata").Exists())
                Delete.Column("SyncMetadata").FromTable("Budget");
        }

        public override void Down()
        {
            
        }
    }
}
