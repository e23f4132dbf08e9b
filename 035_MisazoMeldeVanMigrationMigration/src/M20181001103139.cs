/*
 * Creates the Tenant table if it is missing. It has a Guid key, a required name, a soft-delete
 * flag defaulting to false, and Created and Modified stamps defaulting to the current UTC time.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [FluentMigrator.Migration(20181001103139)]
    public class M20181001103139 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("Tenant").Exists())
            {
                // RowVersion uses SQL Server's TIMESTAMP type, which the server sets and changes
                // on every row update, so it needs no default.
                Create.Table("Tenant")
                       .WithColumn("Id").AsGuid().PrimaryKey()
                       .WithColumn("Name").AsString(1000).NotNullable()
                       .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                       .WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                       .WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                       .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();


            }
        }

        public override void Down()
        {

        }
    }
}
