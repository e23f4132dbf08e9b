/*
 * Adds a required byte column, TenantRoleInProject, to Project and sets it to 0 on existing rows.
 */
using Dapper;
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [FluentMigrator.Migration(20180822095920)]
    public class M20180822095920 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("Project").Column("TenantRoleInProject").Exists())
            {
                // The column is created nullable, filled, then made NOT NULL, because adding a NOT
                // NULL column with no default fails on a table that has rows.
                Create.Column("TenantRoleInProject").OnTable("Project").AsByte().Nullable();
                Execute.Sql("update [Project] set TenantRoleInProject = 0");
                Alter.Table("Project").AlterColumn("TenantRoleInProject").AsByte().NotNullable();
            }
        }

        public override void Down()
        {

        }

     
    }
} 
