/*
 * Adds UseCalculationGroups flags to DefaultProjectSettings and Project, each only if missing.
 * Both are non-null with a false default, so existing rows start with grouping off. Down is empty.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20141119151330)]
    public class M20141119151330 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // Each table is checked on its own, so a database that already has one flag still gets
            // the other.
            if (!Schema.Table("DefaultProjectSettings").Column("UseCalculationGroups").Exists())
            {
                Alter.Table("DefaultProjectSettings")
                    .AddColumn("UseCalculationGroups").AsBoolean().NotNullable().WithDefaultValue(false);
            }

            if (!Schema.Table("Project").Column("UseCalculationGroups").Exists())
            {
                Alter.Table("Project")
                    .AddColumn("UseCalculationGroups").AsBoolean().NotNullable().WithDefaultValue(false);
            }
        }


        public override void Down()
        {
        }
    }
}
