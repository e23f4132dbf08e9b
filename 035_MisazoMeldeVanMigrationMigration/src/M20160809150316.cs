/*
 * Sets every GeminiEvent Status to 1 and then changes the column to a byte that cannot be null.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20160809150316)]
    public class M20160809150316 : FluentMigrator.Migration
    {
        public override void Up()
        {
            Execute.Sql("update GeminiEvent set [Status] = 1");
            Alter.Table("GeminiEvent")
                .AlterColumn("Status").AsByte().NotNullable();

        }

        public override void Down()
        { }
    }
}
