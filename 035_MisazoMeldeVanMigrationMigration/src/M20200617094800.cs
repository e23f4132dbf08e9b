/*
 * Removes the IsEditingLimited column from Resource when it is present, and does nothing
 * otherwise.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20200617094800, TransactionBehavior.None)]
    public class M20200617094800 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("Resource").Column("IsEditingLimited").Exists())
            {
                // SQL Server will not drop a column that a default constraint is still bound to,
                // so the constraint is removed first.
                Delete.DefaultConstraint().OnTable("Resource").OnColumn("IsEditingLimited");
                Delete.Column("IsEditingLimited").FromTable("Resource");
            }
        }

        public override void Down()
        {
        }
    }
}
