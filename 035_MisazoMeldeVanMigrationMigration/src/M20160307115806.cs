/*
 * Removes SequenceNr and its default from Budget, then adds an index on WorkCode.Code; all three
 * steps run only while that column still exists.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20160307115806)]
    public class M20160307115806 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("Budget").Column("SequenceNr").Exists())
            {
                // SQL Server refuses to drop a column that still has a default constraint, so the
                // default is deleted first.
                Delete.DefaultConstraint().OnTable("Budget").OnColumn("SequenceNr");
                Delete.Column("SequenceNr").FromTable("Budget");
                Create.Index().OnTable("WorkCode").OnColumn("Code");
            }
        }

        public override void Down()
        {
        }
    }
}
