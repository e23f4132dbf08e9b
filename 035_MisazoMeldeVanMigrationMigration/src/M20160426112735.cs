using FluentMigrator;
using System.Data;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20160426112735)]
    public class M20160426112735 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("MeasurementObject").Column("ProjectID").Exists())
            {
                Create.Column("ProjectID").OnTable("MeasurementObject").AsGuid().Nullable();

                // Copies each measurement object's project from the budget of an item that uses
                // it. A measurement object with no item has no budget or project to take and no
                // row that refers to it, so it is removed before the NOT NULL change below.
                Execute.Sql(@"update mo set mo.ProjectID = b.ProjectID from MeasurementObject mo
					inner join BudgetMeasurementItem mi on mi.MeasurementObjectID = mo.ID
					inner join BudgetMeasurement m on m.ID = mi.BudgetMeasurementID
					inner join Budget b on b.ID = m.BudgetID");
                Execute.Sql("delete from MeasurementObject where ProjectID is null");

                // Making the column not nullable has to come after the fill; doing it earlier
                // would reject the rows that are still null.
                Alter.Column("ProjectID").OnTable("MeasurementObject").AsGuid().NotNullable();

                Create.ForeignKey().FromTable("MeasurementObject").ForeignColumn("ProjectID")
                    .ToTable("Project").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
            }
        }

        public override void Down()
        {

        }
    }
}
