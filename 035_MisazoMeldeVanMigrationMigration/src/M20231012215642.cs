/*
 * Adds a required byte GeminiConnectedContractStatus column, defaulting to 0, to both Project and
 * Addition.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20231012215642)]
    public class M20231012215642 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // Each table is checked separately, so one table already having the column does not
            // stop the other from getting it. The default of 0 lets NOT NULL apply to rows that
            // already exist.
            if (!Schema.Table("Project").Column("GeminiConnectedContractStatus").Exists())
            {
                Create.Column("GeminiConnectedContractStatus").OnTable("Project").AsByte().NotNullable().WithDefaultValue(0);
            }

            if (!Schema.Table("Addition").Column("GeminiConnectedContractStatus").Exists())
            {
                Create.Column("GeminiConnectedContractStatus").OnTable("Addition").AsByte().NotNullable().WithDefaultValue(0);
            }
        }

        public override void Down()
        {
        }
    }
}
