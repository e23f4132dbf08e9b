/*
 * Renames UserDefinedField's Entity and Schema columns to Name and JsonSchema, and renames the
 * UserDefinedFields column to JsonProperties on seven tables. The presence of Entity is the only
 * check, so all nine renames run together once and are skipped on any later run.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20230302093000)]
    public class M20230302093000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("UserDefinedField").Column("Entity").Exists())
            {
                Rename.Column("Entity").OnTable("UserDefinedField").To("Name");
                Rename.Column("Schema").OnTable("UserDefinedField").To("JsonSchema");

                // Each of these tables must already have a UserDefinedFields column, or the rename
                // fails and stops the migration.
                Rename.Column("UserDefinedFields").OnTable("Addition").To("JsonProperties");
                Rename.Column("UserDefinedFields").OnTable("Budget").To("JsonProperties");
                Rename.Column("UserDefinedFields").OnTable("IncomingInvoice").To("JsonProperties");
                Rename.Column("UserDefinedFields").OnTable("IncomingInvoiceItem").To("JsonProperties");
                Rename.Column("UserDefinedFields").OnTable("Resource").To("JsonProperties");
                Rename.Column("UserDefinedFields").OnTable("Subcontractor").To("JsonProperties");
                Rename.Column("UserDefinedFields").OnTable("Tender").To("JsonProperties");
            }
        }

        public override void Down()
        {
            
        }
    }
}
