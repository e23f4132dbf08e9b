/*
 * Drops the IsOwn column, together with its default constraint, from both Worker and Machine.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20190716101500)]
    public class M20190716101500 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // Only Worker is checked, so Machine.IsOwn is expected to exist whenever Worker.IsOwn
            // does. Each default constraint is dropped before its column, because SQL Server will
            // not drop a column that a default is still bound to.
            if (Schema.Table("Worker").Column("IsOwn").Exists())
            {
                Delete.DefaultConstraint().OnTable("Worker").OnColumn("IsOwn");
                Delete.Column("IsOwn").FromTable("Worker");

                Delete.DefaultConstraint().OnTable("Machine").OnColumn("IsOwn");
                Delete.Column("IsOwn").FromTable("Machine");
            }
        }

        public override void Down()
        {
            
        }
    }    
}
