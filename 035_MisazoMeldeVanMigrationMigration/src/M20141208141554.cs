/*
 * Adds a nullable integer AddedRevNr column to PostnrChapter only when the table exists and lacks
 * that column, so reruns change nothing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20141208141554)]
public class M20141208141554 : FluentMigrator.Migration {
    public override void Up() {
        if (this.Schema.Table("PostnrChapter").Exists() && !this.Schema.Table("PostnrChapter").Column("AddedRevNr").Exists()) {
            Alter.Table("PostnrChapter")
                .AddColumn("AddedRevNr").AsInt32().Nullable();
        }
    }

    public override void Down() {
    }
}
