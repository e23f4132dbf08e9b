/*
 * Replaces DefaultProjectSettings.ActiveContractType with a required byte AdditionType set to 8 on
 * every row. The old values are dropped, not carried over.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20201209095100L)]
    public class M20201209095100 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("DefaultProjectSettings").Column("ActiveContractType").Exists())
            {
                Delete.Column("ActiveContractType").FromTable("DefaultProjectSettings");
                // AdditionType is added nullable, filled, and then made not-null, because existing
                // rows need a value before the constraint can hold.
                Create.Column("AdditionType").OnTable("DefaultProjectSettings").AsByte().Nullable();
                Execute.Sql("update DefaultProjectSettings set AdditionType=8");
                Alter.Table("DefaultProjectSettings").AlterColumn("AdditionType").AsByte().NotNullable();
            }
        }

        public override void Down()
        {
        }
    }
}
