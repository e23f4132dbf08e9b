/*
 * Drops PostNumberCover if it exists and replaces the per-level PostnrLevel table with
 * PostNrSchema, where each project and addition pair keeps its levels as one JSON document.
 * Existing levels are copied into the new table before PostnrLevel and PostnrChapter.LevelNr are
 * removed, so the create, copy and delete steps must run in this order.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20230530100000)]
public class M20230530100000 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (Schema.Table("PostNumberCover").Exists())
		{
			Delete.Table("PostNumberCover");
		}

		// SCHEMA

		if (!Schema.Table("PostNrSchema").Exists())
		{

			Create.Table("PostNrSchema")
				.WithColumn("Id").AsGuid()
				.WithColumn("ProjectId").AsGuid().NotNullable()
				.WithColumn("AdditionId").AsGuid().Nullable()
				.WithColumn("SchemaJson").AsString(int.MaxValue).NotNullable()

				.WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
				.WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
				.WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
				.WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable()
				.WithColumn("ClusterId").AsInt32().Identity();

			Execute.Sql(@"ALTER TABLE [PostNrSchema] ADD CONSTRAINT [PK_PostNrSchema] PRIMARY KEY NONCLUSTERED (Id ASC) WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]");
			Execute.Sql(@"CREATE UNIQUE CLUSTERED INDEX UX_PostNrSchema_ClusterId ON [PostNrSchema] ([ClusterId])");

			Create.ForeignKey().FromTable("PostNrSchema").ForeignColumn("ProjectId").ToTable("Project").PrimaryColumn("Id").OnDeleteOrUpdate(System.Data.Rule.None);
			Create.ForeignKey().FromTable("PostNrSchema").ForeignColumn("AdditionId").ToTable("Addition").PrimaryColumn("Id").OnDeleteOrUpdate(System.Data.Rule.None);


			// DATA

			Execute.Sql(@"
					INSERT INTO PostNrSchema (Id, ProjectId, AdditionId, Created, Modified, SchemaJson)
					SELECT
						newid(), p1.ProjectId, p1.AdditionId, min(p1.Created), max(p1.Modified),
						(SELECT
							p2.[Name], p2.PostnrType, p2.[IsNumeric], p2.[MinLength], p2.[MaxLength], p2.IllegalSymbols, 1 AS IsActive
							FROM PostnrLevel p2
							WHERE p2.ProjectId= p1.ProjectId and (p2.AdditionId = p1.AdditionId or (p2.AdditionId is null and p1.AdditionId is null))
							ORDER BY p2.LevelNr
							FOR JSON PATH)
					FROM PostnrLevel p1 WHERE IsDeleted=0
					GROUP BY ProjectId, AdditionId");

			// The default constraint on LevelNr has to be dropped before the column itself can be
			// dropped.
			Delete.DefaultConstraint().OnTable("PostnrChapter").OnColumn("LevelNr");
			Delete.Column("LevelNr").FromTable("PostnrChapter");
			Delete.Table("PostnrLevel");
		}
	}

	public override void Down()
	{

	}
}
