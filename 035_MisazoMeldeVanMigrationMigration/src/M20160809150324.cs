/*
 * Adds a nullable ParentID column to BudgetMeasurementItem, with a foreign key to the same table's
 * ID, so that one item can point to another as its parent.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(201608091503_24)]
    public class M20160809150324 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("BudgetMeasurementItem").Column("ParentID").Exists())
            {
                Alter.Table("BudgetMeasurementItem")
                    .AddColumn("ParentID").AsGuid().Nullable();

                // The key is created inside the same guard as the column, so it is added only
                // together with it. Rule.None means NO ACTION: a parent that children still
                // reference cannot be deleted or have its ID changed.
                Create.ForeignKey()
                   .FromTable("BudgetMeasurementItem").ForeignColumn("ParentID")
                   .ToTable("BudgetMeasurementItem").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
            }
        }

        public override void Down()
        {
        }
    }
}
