/*
 * Creates SubcontractorDocument, which links Subcontractor rows to Document rows, when the table
 * is absent. Each row has a soft-delete flag, Created and Modified stamps that default to UTC now,
 * a server-maintained row version and an identity ClusterId. The Guid Id is the nonclustered
 * primary key, while ClusterId carries the clustered index, so rows are stored in identity order
 * rather than by Guid.
 */
using FluentMigrator;
using System.Data;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20210615110900)]
	public class M20210615110900 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (!Schema.Table("SubcontractorDocument").Exists())
			{
				// TIMESTAMP is SQL Server's rowversion, so the server writes RowVersion on each
				// insert and update and it needs no default.
				Create.Table("SubcontractorDocument")
					.WithColumn("Id").AsGuid()
					.WithColumn("SubcontractorId").AsGuid().NotNullable()
					.WithColumn("DocumentId").AsGuid().NotNullable()
					.WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
					.WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
					.WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
					.WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable()
					.WithColumn("ClusterId").AsInt32().Identity();

				// The key is written in SQL so it can be NONCLUSTERED; a table holds only one
				// clustered index, and the next line uses it.
				Execute.Sql("ALTER TABLE [SubcontractorDocument] ADD CONSTRAINT [PK_SubcontractorDocument] PRIMARY KEY NONCLUSTERED (Id ASC) WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]");
				// The unique clustered index on the identity column keeps new rows appended at the
				// end of the table.
				Execute.Sql("CREATE UNIQUE CLUSTERED INDEX UX_SubcontractorDocument_ClusterId ON [SubcontractorDocument] ([ClusterId])");

				// With Rule.None, deleting or re-keying a Subcontractor or Document that a link
				// row still references is refused.
				Create.ForeignKey().FromTable("SubcontractorDocument").ForeignColumn("SubcontractorId").ToTable("Subcontractor").PrimaryColumn("Id").OnDeleteOrUpdate(Rule.None);
				Create.ForeignKey().FromTable("SubcontractorDocument").ForeignColumn("DocumentId").ToTable("Document").PrimaryColumn("Id").OnDeleteOrUpdate(Rule.None);
			}
		}

		public override void Down()
		{
		}
	}
}
