/*
 * Moves role rights from per-action RoleRight rows into two bigint columns, ReadRight and
 * WriteRight, on Role. It then moves project-scoped user roles from UserRole into
 * UserProject.RoleId, and drops the old columns and the RoleRight table. The whole sequence is
 * skipped if Role.ReadRight already exists.
 */
using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20180313084800)]
public class M20180313084800 : FluentMigrator.Migration
{
	public override void Up()
	{
		// check if already migrated
		if (!Schema.Table("Role").Column("ReadRight").Exists())
		{
			Create.Column("ReadRight").OnTable("Role").AsInt64().Nullable();
			Create.Column("WriteRight").OnTable("Role").AsInt64().Nullable();
			Create.Column("RoleId").OnTable("UserProject").AsGuid().Nullable();
			Create.ForeignKey().FromTable("UserProject").ForeignColumn("RoleId").ToTable("Role").PrimaryColumn("Id").OnDeleteOrUpdate(System.Data.Rule.None);
			// convert rights
			Execute.Sql("update [Role] set ReadRight=0, WriteRight=0");
			Alter.Table("Role").AlterColumn("ReadRight").AsInt64().NotNullable();
			Alter.Table("Role").AlterColumn("WriteRight").AsInt64().NotNullable();
			// Each update clears one old bit and ORs in its replacement mask; for example, r =
			// 4096 becomes 122880. A set bit 1 becomes the maximum bigint value. Action type 1
			// fills ReadRight and action type 2 fills WriteRight. Deleted RoleRight rows are
			// ignored.
			Execute.Sql(@"
					declare @rr table(rid uniqueidentifier, a int, r bigint)
					insert into @rr select RoleId, ActionType, RightValue from RoleRight where IsDeleted=0
					update @rr set r=r&~4096|CAST(122880 as bigint) where (r&4096)!=0
					update @rr set r=r&~CAST(34359738368 as bigint)|CAST(154618822656 as bigint) where (r&CAST(34359738368 as bigint))!=0
					update @rr set r=r&~CAST(4503599627370496 as bigint)|CAST(4503741897105408 as bigint) where (r&CAST(4503599627370496 as bigint))!=0
					update @rr set r=r&~CAST(18014398509481984 as bigint) where (r&CAST(18014398509481984 as bigint))!=0
					update @rr set r=r&~1|CAST(9223372036854775807 as bigint) where (r&1)!=0
					update r2 set ReadRight = r1.r from @rr r1 inner join [Role] r2 on r2.Id = r1.rid and a = 1
					update r2 set WriteRight = r1.r from @rr r1 inner join [Role] r2 on r2.Id = r1.rid and a = 2");
			// ok convert roles
			Execute.Sql(@"
					delete up from UserProject up
					inner join UserRole ur on ur.UserId = up.UserId and ur.ProjectId = up.ProjectId and ur.IsDeleted = 0");
			// The delete above removes UserProject rows that already match an active user role, so
			// this insert does not duplicate them. Because distinct is taken over user, project
			// and role, a user with two roles on one project gets two rows.
			Execute.Sql(@"
					insert into UserProject(Id, ProjectId, UserId, RoleId)
					select newid(), ur.ProjectId, ur.UserId, ur.RoleId from
					(select distinct ProjectId, UserId, RoleId from UserRole where IsDeleted = 0 and ProjectId is not null) ur");
			// Deleted project-scoped rows are removed too, not only the ones that were migrated.
			Execute.Sql("delete from UserRole where ProjectId is not null");
			// The default constraint has to go before its column can be dropped.
			Delete.DefaultConstraint().OnTable("UserRole").OnColumn("ApplyToAllProjects");
			Delete.Column("ApplyToAllProjects").FromTable("UserRole");
			// The foreign key is dropped before ProjectId for the same reason.
			Delete.ForeignKey("FK_UserRoles_Project").OnTable("UserRole");
			Delete.Column("ProjectId").FromTable("UserRole");
			// remove old stuff
			Delete.Table("RoleRight");
		}
	}

	public override void Down()
	{
	}
}
