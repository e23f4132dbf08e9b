/*
 * Drops Project.PreventSyncing only when it exists, so a rerun does nothing; Down is empty.
 */
namespace Misazo.MeldeVan.Migration.Migrations
{
    using FluentMigrator;

    [Migration(20190210202442)]
    public class M20190210202442 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("Project").Column("PreventSyncing").Exists())
            {
                // The column's default constraint is removed first, because SQL Server refuses to
                // drop a column that a default still binds.
                Delete.DefaultConstraint().OnTable("Project").OnColumn("PreventSyncing");
                Delete.Column("PreventSyncing").FromTable("Project");
            }
        }

        public override void Down()
        {
        }
    }
}
