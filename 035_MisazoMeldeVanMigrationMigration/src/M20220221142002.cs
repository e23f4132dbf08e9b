/*
 * Creates the LinkedProject table with a Guid Id, a ProjectId that references Project, a
 * soft-delete flag, UTC Created and Modified defaults and a rowversion. The table is created with
 * no key. Raw SQL then adds a nonclustered primary key on Id and a unique clustered index on the
 * identity ClusterId, so rows are physically ordered by insertion instead of by Guid. The whole
 * block is skipped when the table already exists.
 */
using FluentMigrator;
using System.Data;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// Added LinkedProject table.
    /// </summary>
    [Migration(20220221142002, TransactionBehavior.Default)]
    public class M20220221142002 : FluentMigrator.Migration
    {
        /// <inheritdoc />
        public override void Up()
        {
            if (!Schema.Table("LinkedProject").Exists())
            {
                Create.Table("LinkedProject")
                    .WithColumn("Id").AsGuid()
                    .WithColumn("ProjectId").AsGuid().NotNullable()
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                    .WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                    .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable()
                    .WithColumn("ClusterId").AsInt32().Identity();
                // The key is NONCLUSTERED so that the table's single clustered index stays free
                // for ClusterId. If this key were clustered, the next statement would fail.
                Execute.Sql(@"ALTER TABLE [LinkedProject] ADD CONSTRAINT [PK_LinkedProject] PRIMARY KEY NONCLUSTERED (Id ASC) " +
                            "WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]");
                // ClusterId is an identity, so clustering on it places new rows at the end of the
                // table.
                Execute.Sql(@"CREATE UNIQUE CLUSTERED INDEX UX_LinkedProject_ClusterId ON [LinkedProject] ([ClusterId])");
                // Rule.None gives no cascade, so a Project cannot be deleted or have its Id
                // changed while LinkedProject rows still point to it.
                Create.ForeignKey().FromTable("LinkedProject").ForeignColumn("ProjectId").ToTable("Project").PrimaryColumn("Id")
                    .OnDeleteOrUpdate(Rule.None);
            }
        }

        /// <inheritdoc />
        public override void Down()
        {
        }
    }
}
