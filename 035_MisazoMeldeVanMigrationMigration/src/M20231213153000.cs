/*
 * Creates the TrashedPost table on SQL Server if it is not there yet. It has a nonclustered Guid
 * primary key and a unique clustered index on the ClusterId identity column. The existence check
 * lets Up run again without error against a database that already has the table.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20231213153000)]
public class M20231213153000 : FluentMigrator.Migration
{
    public override void Up()
    {
        if (!Schema.Table("TrashedPost").Exists())
        {
            Create.Table("TrashedPost")
                .WithColumn("Id").AsGuid()
                .WithColumn("GeminiConnectedProjectId").AsGuid().NotNullable()
                .WithColumn("GeminiConnectedContractId").AsGuid().NotNullable()
                .WithColumn("GeminiConnectedPostId").AsGuid().NotNullable()
                .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                .WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                .WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable()
                .WithColumn("ClusterId").AsInt32().Identity();

            // The primary key is added with raw SQL so that it can be NONCLUSTERED. This leaves
            // the clustered index for ClusterId, so rows are ordered by the increasing identity
            // and not by random Guid values.
            Execute.Sql("ALTER TABLE [TrashedPost] ADD CONSTRAINT [PK_TrashedPost] PRIMARY KEY NONCLUSTERED (Id ASC) WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]");
            Execute.Sql("CREATE UNIQUE CLUSTERED INDEX UX_TrashedPost_ClusterId ON [TrashedPost] ([ClusterId])");
        }
    }

    public override void Down()
    {
    }
}
