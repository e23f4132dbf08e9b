/*
 * Creates the ProjectSyncInfo table and fills it from ProjectSyncMetadata and BudgetSyncMetadata,
 * with one row per non-deleted source row. Rows copied from project metadata get Resource 0 and no
 * BudgetId. Rows copied from budget metadata get Resource 2 and take their ProjectId from the
 * budget through a join. When the table already exists, Up skips everything, the copies included,
 * so the inserts run at most once per database. Keys follow the same pattern as the other tables:
 * a nonclustered Guid primary key plus a unique clustered index on the identity ClusterId.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20231006091549)]
    public class M20231006091549 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("ProjectSyncInfo").Exists()) return;

            // AdditionId is never set by the copies below, so migrated rows keep it null.
            Create.Table("ProjectSyncInfo")
                .WithColumn("Id").AsGuid()
                .WithColumn("ProjectId").AsGuid().NotNullable()
                .WithColumn("AdditionId").AsGuid().Nullable()
                .WithColumn("BudgetId").AsGuid().Nullable()
                .WithColumn("RequestBody").AsString(int.MaxValue).Nullable()
                .WithColumn("ExternalModified").AsDateTime().Nullable()
                .WithColumn("InternalModified").AsDateTime().Nullable()
                .WithColumn("Conflict").AsString(int.MaxValue).Nullable()
                .WithColumn("Resource").AsByte().NotNullable()
                .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                .WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentDateTime)
                .WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentDateTime)
                .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable()
                .WithColumn("ClusterId").AsInt32().Identity();

            Execute.Sql("ALTER TABLE [ProjectSyncInfo] ADD CONSTRAINT [PK_ProjectSyncInfo] PRIMARY KEY NONCLUSTERED (Id ASC) WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]");
            Execute.Sql("CREATE UNIQUE CLUSTERED INDEX UX_ProjectSyncInfo_ClusterId ON [ProjectSyncInfo] ([ClusterId])");

            Create.ForeignKey().FromTable("ProjectSyncInfo").ForeignColumn("ProjectId").ToTable("Project")
                .PrimaryColumn("Id").OnDeleteOrUpdate(System.Data.Rule.None);

            Create.ForeignKey().FromTable("ProjectSyncInfo").ForeignColumn("AdditionId").ToTable("Addition")
                .PrimaryColumn("Id").OnDeleteOrUpdate(System.Data.Rule.None);

            Create.ForeignKey().FromTable("ProjectSyncInfo").ForeignColumn("BudgetId").ToTable("Budget")
                .PrimaryColumn("Id").OnDeleteOrUpdate(System.Data.Rule.None);

            // JSON_MODIFY with NULL removes the postNumberPlan property from each project snapshot
            // before it becomes RequestBody, while budget snapshots are copied unchanged.
            // LastModified maps to ExternalModified and OwnedLastModified maps to
            // InternalModified.
            Execute.Sql(@"
                INSERT INTO [ProjectSyncInfo] ([Id], [ProjectId], [RequestBody], [ExternalModified], [InternalModified], [Conflict], [Resource])
                SELECT NEWID(), psm.[ProjectId], JSON_MODIFY(psm.[Snapshot],'$.postNumberPlan', NULL), psm.[LastModified], psm.[OwnedLastModified], psm.[Conflict], 0
                FROM [ProjectSyncMetadata] psm
                WHERE psm.[IsDeleted] = 0
            ");

            // The inner join drops budget metadata whose BudgetId has no Budget row, which also
            // keeps the NOT NULL ProjectId filled.
            Execute.Sql(@"
				INSERT INTO [ProjectSyncInfo] ([Id], [ProjectId], [BudgetId], [RequestBody], [ExternalModified], [InternalModified], [Conflict], [Resource])
				SELECT NEWID(), b.[ProjectId], bsm.[BudgetId], bsm.[Snapshot], bsm.[LastModified], bsm.[OwnedLastModified], bsm.[Conflict], 2
				FROM [BudgetSyncMetadata] bsm
				INNER JOIN [Budget] b ON bsm.[BudgetId] = b.[Id]
				WHERE bsm.[IsDeleted] = 0
            ");
        }

        public override void Down()
        {
        }
    }
}
