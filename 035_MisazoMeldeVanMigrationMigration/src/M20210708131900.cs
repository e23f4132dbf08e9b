/*
 * Creates TenderDocument when it is missing, using the same layout as the other document link
 * tables. It joins Tender rows to Document rows and has a soft-delete flag, UTC-defaulted Created
 * and Modified columns, a rowversion and an identity ClusterId. The Guid Id becomes a nonclustered
 * primary key, and the clustered index goes on ClusterId. Foreign keys to both parents come last,
 * once the table and its key exist.
 */
using FluentMigrator;
using System.Data;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20210708131900)]
	public class M20210708131900 : FluentMigrator.Migration
    {
		public override void Up()
		{
			if (!Schema.Table("TenderDocument").Exists())
			{
                // IsDeleted defaults to false, so inserts that omit it create live rows, and both
                // date columns fill themselves from the server's UTC clock.
                Create.Table("TenderDocument")
                    .WithColumn("Id").AsGuid()
                    .WithColumn("TenderId").AsGuid().NotNullable()
                    .WithColumn("DocumentId").AsGuid().NotNullable()
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                    .WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                    .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable()
                    .WithColumn("ClusterId").AsInt32().Identity();

                // A nonclustered key leaves the table's single clustered slot free, because the
                // index on the next line claims it.
                Execute.Sql("ALTER TABLE [TenderDocument] ADD CONSTRAINT [PK_TenderDocument] PRIMARY KEY NONCLUSTERED (Id ASC) WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]");
                // Clustering on the increasing identity column rather than the Guid means new rows
                // are added at the end instead of landing at random pages.
                Execute.Sql("CREATE UNIQUE CLUSTERED INDEX UX_TenderDocument_ClusterId ON [TenderDocument] ([ClusterId])");

                // Rule.None adds no cascade, so a Tender or Document that a TenderDocument row
                // still points to cannot be deleted or have its Id changed.
                Create.ForeignKey().FromTable("TenderDocument").ForeignColumn("TenderId").ToTable("Tender").PrimaryColumn("Id").OnDeleteOrUpdate(Rule.None);
                Create.ForeignKey().FromTable("TenderDocument").ForeignColumn("DocumentId").ToTable("Document").PrimaryColumn("Id").OnDeleteOrUpdate(Rule.None);
            }
		}

		public override void Down()
		{
		}
	}
}
