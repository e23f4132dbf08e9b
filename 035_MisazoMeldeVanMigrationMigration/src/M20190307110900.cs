/*
 * Adds a required IsProjectRole flag to Role and fills it for existing rows before making it NOT
 * NULL.
 */
namespace Misazo.MeldeVan.Migration.Migrations
{
    using FluentMigrator;
    using Misazo.MeldeVan.Domain.Entities;

    [Migration(20190307110900)]

    public class M20190307110900 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("Role").Column("IsProjectRole").Exists())
            {
                // The column starts nullable because existing rows have no value yet; it becomes
                // NOT NULL only after both updates fill it.
                Create.Column("IsProjectRole").OnTable("Role").AsBoolean().Nullable();
                Execute.Sql("update [Role] set IsProjectRole=1");
                // Every role is marked a project role except the two whose ids come from
                // Role.AdminRoleId and Role.CreateProjectRoleId.
                Execute.Sql($"update [Role] set IsProjectRole=0 where Id in ('{Role.AdminRoleId}','{Role.CreateProjectRoleId}')");
                Alter.Table("Role").AlterColumn("IsProjectRole").AsBoolean().NotNullable();
            }
        }

        public override void Down()
        {
        }
    }
}
