/*
 * Replaces MeasurementItem's MeasurementType with a boolean IsClosing, and runs only while
 * MeasurementType still exists.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20200914145000L)]
    public class M20200914145000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("MeasurementItem").Column("MeasurementType").Exists())
            {
                // IsClosing starts nullable because existing rows have no value. The two updates
                // fill it (type 2 becomes 1, any other type 0) before it is made not-null.
                // MeasurementType is dropped last because the second update reads it.
                Create.Column("IsClosing").OnTable("MeasurementItem").AsBoolean().Nullable();
                Execute.Sql("update MeasurementItem set IsClosing=0");
                Execute.Sql("update MeasurementItem set IsClosing=1 where MeasurementType=2");
                Alter.Table("MeasurementItem").AlterColumn("IsClosing").AsBoolean().NotNullable();
                Delete.Column("MeasurementType").FromTable("MeasurementItem");
            }
        }

        public override void Down()
        {
        }
    }
}
