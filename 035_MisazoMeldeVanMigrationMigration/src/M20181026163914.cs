/*
 * Adds a nullable Guid column, TenantId, to User when it is missing. No foreign key is created,
 * and existing rows keep null.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [FluentMigrator.Migration(20181026163914)]
    public class M20181026163914 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("User").Column("TenantId").Exists())
            {
                Create.Column("TenantId").OnTable("User").AsGuid().Nullable();
                
            }
        }

        public override void Down()
        {

        }

     
    }
} 
