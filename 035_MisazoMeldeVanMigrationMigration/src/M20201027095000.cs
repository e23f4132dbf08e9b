/*
 * Removes the self-referencing ParentId column from PostnrChapter. The named foreign key on it is
 * dropped first, because SQL Server refuses to drop a column that a constraint still references.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20201027095000L)]
    public class M20201027095000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if(Schema.Table("PostnrChapter").Column("ParentId").Exists())
            {
                Delete.ForeignKey("FK_PostnrChapter_PostnrChapter").OnTable("PostnrChapter");
                Delete.Column("ParentId").FromTable("PostnrChapter");
            }
        }

        public override void Down()
        {
        }
    }
}
