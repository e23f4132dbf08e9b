/*
 * Adds nullable Url and Method string columns to ProjectSyncMetadata and to BudgetSyncMetadata.
 * Each of the four columns is checked on its own against the live schema, so a database that
 * already has some of them only gets the ones it lacks.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// The runner applies migrations in ascending order of this version number and records it, so
    /// Up runs once per database.
    /// </summary>
    [Migration(20200907110143L)]
    public class M20200907110143 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("ProjectSyncMetadata").Column("Url").Exists())
            {
                // Url holds up to 2000 characters and Method up to 10; both are nullable, so
                // existing rows need no value.
                Create.Column("Url").OnTable("ProjectSyncMetadata").AsString(2000).Nullable();
            }
            if (!Schema.Table("ProjectSyncMetadata").Column("Method").Exists())
            {
                Create.Column("Method").OnTable("ProjectSyncMetadata").AsString(10).Nullable();
            }
            if (!Schema.Table("BudgetSyncMetadata").Column("Url").Exists())
            {
                Create.Column("Url").OnTable("BudgetSyncMetadata").AsString(2000).Nullable();
            }
            if (!Schema.Table("BudgetSyncMetadata").Column("Method").Exists())
            {
                Create.Column("Method").OnTable("BudgetSyncMetadata").AsString(10).Nullable();
            }
        }

        public override void Down()
        {
        }
    }
}
