/*
 * Relaxes and extends the budget description columns. It makes WorkCodeVariableID on
 * BudgetDescriptionMatrix a nullable GUID, adds three nullable text columns only where they are
 * missing, and resizes three existing text columns to nullable strings of 1000 or 4000 characters.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20151201093757)]
    public class M20151201093757 : FluentMigrator.Migration
    {
        public override void Up()
        {
            Alter.Table("BudgetDescriptionMatrix").AlterColumn("WorkCodeVariableID").AsGuid().Nullable();

            // Each added column is guarded by an existence check, so a database that already has
            // the column skips the add instead of failing on it.
            if (!Schema.Table("Budget").Column("SourceWorkCode").Exists())
            {
                Alter.Table("Budget").AddColumn("SourceWorkCode").AsString(50).Nullable();
            }

            if (!Schema.Table("BudgetDescriptionMatrix").Column("Title").Exists())
            {
                Alter.Table("BudgetDescriptionMatrix").AddColumn("Title").AsString(1000).Nullable();
            }

            if (!Schema.Table("BudgetDescriptionMatrix").Column("Value").Exists())
            {
                Alter.Table("BudgetDescriptionMatrix").AddColumn("Value").AsString(4000).Nullable();
            }

            // These alters run without existence checks, so each table and column must already
            // exist.
            Alter.Table("WorkCodeVariable").AlterColumn("Title").AsString(1000).Nullable();
            Alter.Table("WorkCodeVariableValue").AlterColumn("Value").AsString(4000).Nullable();
            Alter.Table("BudgetDescriptionMatrix").AlterColumn("CustomValue").AsString(4000).Nullable();
        }

        public override void Down()
        {
        }
    }
}
