/*
 * Moves ProjectStandard from Project to Revision and fills the new Revision column from the
 * Standard text of matching Budget rows. The two halves are guarded separately, so either can run
 * alone on a partly migrated database.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[MigrationAttribute(2021_09_02_10_59_08)]
	public class M20210902105908 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (Schema.Table("Project").Column("ProjectStandard").Exists())
			{
				Delete.Column("ProjectStandard").FromTable("Project");
			}

			if (!Schema.Table("Revision").Column("ProjectStandard").Exists())
			{
				// The column is created nullable and set to 0 on every row, so existing rows
				// satisfy the NOT NULL alter that follows.
				Create.Column("ProjectStandard").OnTable("Revision").AsByte().Nullable();
				Execute.Sql("UPDATE [Revision] SET [ProjectStandard] = 0");
				Alter.Table("Revision").AlterColumn("ProjectStandard").AsByte().NotNullable();

				// Each undeleted revision collects the Standard values of undeleted budgets with
				// the same project, XML project and addition (NULLs count as equal), added or
				// expired at its revision number. Any NS3420-prefixed value gives 1. Otherwise any
				// Prosess-prefixed value gives 2. Every other revision gives 1, including one with
				// no match, whose NULL st fails both LIKEs. Example: values NS3420 and Prosess
				// give 1. Each stage deletes what it assigned, so every id gets one pst. Deleted
				// revisions keep 0.
				Execute.Sql(@"
					declare @t table (id uniqueidentifier, st nvarchar(50))
					declare @t2 table (id uniqueidentifier, pst int)
					insert into @t
					select r.Id,b.[Standard]
					from Revision r
					left join Budget b on b.IsDeleted=0 and b.ProjectId=r.ProjectId and b.XmlProjectId=r.XmlProjectId 
							and (b.AddedRevNr=r.RevisionNr or b.ExpiredRevNr=r.RevisionNr) 
							AND (b.AdditionId=r.AdditionId or b.AdditionId is null and r.AdditionId is null)
					where r.IsDeleted=0
					group by r.Id,b.[Standard]

					insert into @t2 select distinct id, 1 from @t where st like 'NS3420%'
					delete from @t where id in (select id from @t2)
					insert into @t2 select distinct id, 2 from @t where st like 'Prosess%'
					delete from @t where id in (select id from @t2)
					insert into @t2 select distinct id, 1 from @t

					update r set r.ProjectStandard=t.pst from Revision r
					inner join @t2 t on t.id=r.Id");
			}
		}
		public override void Down()
		{
		}
	}
}
