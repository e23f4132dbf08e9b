/*
 * Leaves User with a nullable Password column of up to 100 characters.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20160414114119)]
    public class M20160414114119 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // Alter when the column exists and Create when not, so both paths end with the same
            // definition.
            if(Schema.Table("User").Column("Password").Exists())
            {
                Alter.Column("Password").OnTable("User").AsString(100).Nullable();
            }
            else
            {
                Create.Column("Password").OnTable("User").AsString(100).Nullable();
            }
        }

        public override void Down()
        {

        }
    }
}
