/*
 * Replaces three lookup tables behind Project with numeric codes stored directly on Project. It
 * drops the foreign keys, rewrites the old key values as numbers, renames the columns and makes
 * them non-null bytes, then deletes the lookup tables. When DimProjectPriority is already gone, Up
 * does nothing, so a second run is harmless.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20180226112500)]
    public class M20180226112500 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("DimProjectPriority").Exists() == false)
                return;

            Delete.ForeignKey("FK_Project_DimProjectPriorityID_DimProjectPriority_ID").OnTable("Project");
            Delete.ForeignKey("FK_Project_DimProjectStandard").OnTable("Project");
            Delete.ForeignKey("FK_Project_DimProjectStatus").OnTable("Project");

            // These two updates must stay in this order. An old '0' priority becomes 4 first, and
            // only then do nulls become 0; run the other way round, nulls would become 0 and then
            // 4.
            Execute.Sql(@"update [Project] set DimProjectPriorityId = 4 where DimProjectPriorityId = '0'");
            Execute.Sql(@"update [Project] set DimProjectPriorityId = 0 where DimProjectPriorityId is null");
            // Any value outside the list, null included, becomes '0', so every row holds a digit
            // before the byte change.
            Execute.Sql(@"update [Project] set DimProjectStandardId = case DimProjectStandardId
					when 'NS' then '1'
					when 'PROCESS' then '2'
					else '0' end");
            Execute.Sql(@"update [Project] set DimProjectStatusId = case DimProjectStatusId
					when 'BUDGETLOST' then '1'
					when 'BUDGETSENT' then '2'
					when 'CALCULATION' then '3'
					when 'COMPLETED' then '4'
					when 'DELETED' then '5'
					when 'ORDERED' then '6'
					else '0' end");

            Rename.Column("DimProjectPriorityId").OnTable("Project").To("ProjectPriority");
            Rename.Column("DimProjectStandardId").OnTable("Project").To("ProjectStandard");
            Rename.Column("DimProjectStatusId").OnTable("Project").To("ProjectStatus");

            Alter.Table("Project").AlterColumn("ProjectPriority").AsByte().NotNullable();
            Alter.Table("Project").AlterColumn("ProjectStandard").AsByte().NotNullable();
            Alter.Table("Project").AlterColumn("ProjectStatus").AsByte().NotNullable();

            Delete.Table("DimProjectPriority");
            Delete.Table("DimProjectStandard");
            Delete.Table("DimProjectStatus");
        }

        public override void Down()
        {

        }
    }
}
