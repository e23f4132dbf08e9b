/*
 * Converts Project's period code column into a non-null byte column named Period and removes the
 * DimPeriod, DimPaymentTermText and DimPaymentTermTimeUnit tables. Whether any of this runs
 * depends only on whether DimPaymentTermText still exists.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20180223150500)]
    public class M20180223150500 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("DimPaymentTermText").Exists())
            {
                Delete.ForeignKey("FK_Project_DimPeriodID_DimPeriod_ID").OnTable("Project");

                // For example, 'QUARTER' becomes '4', while NULL or any other code becomes '0'.
                Execute.Sql(@"update [Project] set DimPeriodId = case DimPeriodId
					when 'DAY' then '1'
					when 'WEEK' then '2'
					when 'MONTH' then '3'
					when 'QUARTER' then '4'
					else '0' end");

                Rename.Column("DimPeriodId").OnTable("Project").To("Period");
                Alter.Table("Project").AlterColumn("Period").AsByte().NotNullable();

                Delete.Table("DimPeriod");
                Delete.Table("DimPaymentTermText");
                Delete.Table("DimPaymentTermTimeUnit");
            }
        }

        public override void Down()
        {
        }
    }
}
