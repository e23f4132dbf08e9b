/*
 * Creates the SmallProject and SmallProjectDocument tables, each only when absent, and links them
 * to Project, Document and each other by foreign keys. Both share one layout: a Guid Id under a
 * non-clustered primary key, a soft-delete flag, Created and Modified defaulting to the current
 * time, a rowversion, and an identity ClusterId carrying the unique clustered index. SmallProject
 * comes first because SmallProjectDocument's key refers to it.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20200110090000)]	
	public class M20200110090000 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (!Schema.Table("SmallProject").Exists())
			{
				// Id gets no primary key here; raw SQL below adds it so it can be declared
				// NONCLUSTERED.
				Create.Table("SmallProject")
                .WithColumn("Id").AsGuid()
                .WithColumn("ProjectId").AsGuid().Nullable()
                .WithColumn("HeaderText").AsString(int.MaxValue).Nullable()
                .WithColumn("FooterText").AsString(int.MaxValue).Nullable()
                .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                .WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentDateTime)
                .WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentDateTime)
                .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable()
                .WithColumn("ClusterId").AsInt32().Identity();

                Execute.Sql("ALTER TABLE [SmallProject] ADD  CONSTRAINT [PK_SmallProject] PRIMARY KEY NONCLUSTERED (Id ASC) WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]");
                // Clustering on the increasing identity ClusterId makes new rows append at the
                // end, where random Guid Ids would scatter inserts.
                Execute.Sql("CREATE UNIQUE CLUSTERED INDEX UX_SmallProject_ClusterId ON [SmallProject] ([ClusterId])");

                // Rule.None gives no cascade, so a referenced Project cannot be deleted while the
                // reference remains; ProjectId may be null.
                Create.ForeignKey()
                .FromTable("SmallProject").ForeignColumn("ProjectId")
                .ToTable("Project").PrimaryColumn("Id")
                .OnDeleteOrUpdate(System.Data.Rule.None);
            }

            // Checked apart from SmallProject, so a run where only this table is missing still
            // creates it.
            if (!Schema.Table("SmallProjectDocument").Exists())
            {
                Create.Table("SmallProjectDocument")
                .WithColumn("Id").AsGuid()
                .WithColumn("SmallProjectId").AsGuid().NotNullable()
                .WithColumn("DocumentId").AsGuid().NotNullable()
                .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                .WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentDateTime)
                .WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentDateTime)
                .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable()
                .WithColumn("ClusterId").AsInt32().Identity();

                Execute.Sql("ALTER TABLE [SmallProjectDocument] ADD  CONSTRAINT [PK_SmallProjectDocument] PRIMARY KEY NONCLUSTERED (Id ASC) WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]");
                Execute.Sql("CREATE UNIQUE CLUSTERED INDEX UX_SmallProjectDocument_ClusterId ON [SmallProjectDocument] ([ClusterId])");

                Create.ForeignKey()
                .FromTable("SmallProjectDocument").ForeignColumn("SmallProjectId")
                .ToTable("SmallProject").PrimaryColumn("Id")
                .OnDeleteOrUpdate(System.Data.Rule.None);

                Create.ForeignKey()
                .FromTable("SmallProjectDocument").ForeignColumn("DocumentId")
                .ToTable("Document").PrimaryColumn("Id")
                .OnDeleteOrUpdate(System.Data.Rule.None);            
            }
        }

		public override void Down()
		{
		}
	}
}
