/*
 * Drops the BudgetSyncMetadata and ProjectSyncMetadata tables, using only the existence of
 * BudgetSyncMetadata as the guard for both deletions.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20240122141333)]
public class M20240122141333 : FluentMigrator.Migration
{
    public override void Up()
    {
        if (Schema.Table("BudgetSyncMetadata").Exists())
        {
            Delete.Table("BudgetSyncMetadata");
            Delete.Table("ProjectSyncMetadata");
        }
    }
    public override void Down() { }
}
