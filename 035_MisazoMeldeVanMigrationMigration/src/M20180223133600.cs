/*
 * Converts the measurement type and status code columns on BudgetMeasurement,
 * DefaultProjectSettings and Project into non-null byte columns, and deletes the
 * DimMeasurementType and DimMeasurementStatus lookup tables. Foreign keys and default constraints
 * are removed first. Each column is then rewritten with a CASE mapping, renamed and retyped, and
 * the lookup tables go last. The same six-value status mapping is used for all three status
 * columns, so a given status holds the same number in every table.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20180223133600)]
    public class M20180223133600 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("DimMeasurementType").Exists())
            {
                Delete.ForeignKey("FK_BudgetMeasurement_DimMeasurementType").OnTable("BudgetMeasurement");
                Delete.ForeignKey("FK_BudgetMeasurement_DimMeasurementStatus").OnTable("BudgetMeasurement");
                Delete.ForeignKey("FK_DefaultProjectSettings_DimMeasurementStatusID_DimMeasurementStatus_ID").OnTable("DefaultProjectSettings");
                Delete.ForeignKey("FK_Project_DimMeasurementStatusID_DimMeasurementStatus_ID").OnTable("Project");

                // The defaults on these two columns are dropped because a default bound to a
                // column blocks changing its type. This migration leaves the renamed
                // MeasurementStatus columns with no default.
                Delete.DefaultConstraint().OnTable("DefaultProjectSettings").OnColumn("DimMeasurementStatusId");
                Delete.DefaultConstraint().OnTable("Project").OnColumn("DimMeasurementStatusId");

                Execute.Sql(@"update BudgetMeasurement set DimMeasurementTypeId = case DimMeasurementTypeId
					when 'REGULAR' then '1'
					when 'CLOSING' then '2'
					else '0' end");
                // A NULL status falls through to the ELSE branch. For example, 'NOT_STARTED' maps
                // to '3', and a missing status maps to '0'.
                Execute.Sql(@"update BudgetMeasurement set DimMeasurementStatusId = case DimMeasurementStatusId
					when 'CLOSED' then '1'
					when 'CALCULATION' then '2'
					when 'NOT_STARTED' then '3'
					when 'READY' then '4'
					when 'DISPUTED' then '5'
					when 'SENT' then '6'
					else '0' end");

                Execute.Sql(@"update DefaultProjectSettings set DimMeasurementStatusId = case DimMeasurementStatusId
					when 'CLOSED' then '1'
					when 'CALCULATION' then '2'
					when 'NOT_STARTED' then '3'
					when 'READY' then '4'
					when 'DISPUTED' then '5'
					when 'SENT' then '6'
					else '0' end");
                Execute.Sql(@"update Project set DimMeasurementStatusId = case DimMeasurementStatusId
					when 'CLOSED' then '1'
					when 'CALCULATION' then '2'
					when 'NOT_STARTED' then '3'
					when 'READY' then '4'
					when 'DISPUTED' then '5'
					when 'SENT' then '6'
					else '0' end");

                Rename.Column("DimMeasurementTypeId").OnTable("BudgetMeasurement").To("MeasurementType");
                Rename.Column("DimMeasurementStatusId").OnTable("BudgetMeasurement").To("MeasurementStatus");
                Rename.Column("DimMeasurementStatusId").OnTable("DefaultProjectSettings").To("MeasurementStatus");
                Rename.Column("DimMeasurementStatusId").OnTable("Project").To("MeasurementStatus");

                // The retyping happens after the renames, so these calls refer to the new column
                // names.
                Alter.Table("BudgetMeasurement").AlterColumn("MeasurementType").AsByte().NotNullable();
                Alter.Table("BudgetMeasurement").AlterColumn("MeasurementStatus").AsByte().NotNullable();
                Alter.Table("DefaultProjectSettings").AlterColumn("MeasurementStatus").AsByte().NotNullable();
                Alter.Table("Project").AlterColumn("MeasurementStatus").AsByte().NotNullable();
                
                Delete.Table("DimMeasurementType");
                Delete.Table("DimMeasurementStatus");
            }
        }

        public override void Down()
        {
        }
    }
}
