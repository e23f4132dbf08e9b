/*
 * Moves the ApplyToAllProjects flag from Role onto UserRole: it adds the column with a default of
 * false, copies each role's flag, and then drops the column from Role.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20151119102233)]
public class M20151119102233 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (!Schema.Table("UserRole").Column("ApplyToAllProjects").Exists())
		{
			Alter.Table("UserRole")
				.AddColumn("ApplyToAllProjects")
				.AsBoolean()
				.NotNullable()
				.WithDefaultValue(false);

			// Only UserRole rows with a null ProjectID take their role's flag; rows bound to a
			// project keep false.
			Execute.Sql(@"
                        update UserRole set UserRole.ApplyToAllProjects = s.ApplyToAllProjects
                        from (
                        select r.ApplyToAllProjects, r.ID from UserRole ur 
                        inner join [Role] as r on r.ID=ur.RoleID
                        where ur.ProjectID is null and r.ID=ur.RoleID
                        ) s 
                        where RoleID = s.id and ProjectID is null
                    ");

			// The drop comes last because the copy above reads Role.ApplyToAllProjects.
			Delete.Column("ApplyToAllProjects").FromTable("Role");
		}
	}

	public override void Down()
	{
	}
}
