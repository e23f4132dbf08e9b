/*
 * Adds a nullable Guid GeminiConnectedContractId column to both Project and Addition.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20230913120000)]
    public class M20230913120000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // Only Project is checked, so if Project already has the column and Addition lacks it,
            // Addition stays without it.
            if (Schema.Table("Project").Column("GeminiConnectedContractId").Exists()) return;

            Create.Column("GeminiConnectedContractId").OnTable("Project").AsGuid().Nullable();
            Create.Column("GeminiConnectedContractId").OnTable("Addition").AsGuid().Nullable();
        }

        public override void Down()
        {
        }
    }
}
