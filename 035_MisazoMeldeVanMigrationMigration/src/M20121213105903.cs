/*
 * Makes the Created and Modified columns of tbl_BudgetItem nullable datetimes; unlike its
 * neighbours it runs without an existence check.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20121213105903)]
public class M20121213105903 : FluentMigrator.Migration
{
    public override void Up()
    {
        Alter.Table("tbl_BudgetItem").AlterColumn("Modified").AsDateTime().Nullable();
        Alter.Table("tbl_BudgetItem").AlterColumn("Created").AsDateTime().Nullable();
    }

    public override void Down()
    {
    }
}
