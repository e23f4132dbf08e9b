/*
 * Adds a nullable, unlimited-length UserDefinedFields text column to both Tender and
 * Subcontractor; only Tender is checked, so both columns are created together or neither is.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20230228140000)]
    public class M20230228140000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("Tender").Column("UserDefinedFields").Exists())
            {
                Create.Column("UserDefinedFields").OnTable("Tender").AsString(int.MaxValue).Nullable();

                Create.Column("UserDefinedFields").OnTable("Subcontractor").AsString(int.MaxValue).Nullable();
            }
        }

        public override void Down()
        {
            
        }
    }
}
