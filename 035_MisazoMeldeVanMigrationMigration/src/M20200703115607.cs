/*
 * Adds a required boolean IsDeletedFromGeminiConnected column to Project when it is absent. The
 * false default gives every existing row a value, which is what lets a NOT NULL column be added to
 * a populated table.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20200703115607, TransactionBehavior.None)]
    public class M20200703115607 : FluentMigrator.Migration
    { 
        public override void Up()
        {
            if (!Schema.Table("Project").Column("IsDeletedFromGeminiConnected").Exists())
            {
                Create.Column("IsDeletedFromGeminiConnected").OnTable("Project").AsBoolean().NotNullable().WithDefaultValue(false);
            }
        }

        public override void Down()
        {
        }
    }
}
