/*
 * Creates the BudgetSpreadsheetMapping table only if it is missing, with a GUID key, a template
 * name, a nullable Map text column, a soft-delete flag and UTC creation and modification stamps;
 * Down leaves the table in place.
 */
namespace Misazo.MeldeVan.Migration.Migrations
{
    using FluentMigrator;

    [Migration(20190228094331)]
    public class M20190228094331 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("BudgetSpreadsheetMapping").Exists()) 
            {
                // AsString(int.MaxValue) asks for the largest string type for Map, and the
                // TIMESTAMP column is filled by the server on each write, so inserts never supply
                // it.
                Create.Table("BudgetSpreadsheetMapping")
                       .WithColumn("Id").AsGuid().PrimaryKey()
                       .WithColumn("TemplateName").AsString(100).NotNullable()
                       .WithColumn("Map").AsString(int.MaxValue).Nullable()
                       .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                       .WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                       .WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                       .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }
        }

        public override void Down()
        {

        }
    }
}
