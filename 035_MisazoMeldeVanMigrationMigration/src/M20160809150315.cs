/*
 * Removes the Text1 through Text5 columns from Resource.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20160809150315)]
    public class M20160809150315 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // Only Text1 is checked. When it exists, all five deletes run together. Once it is
            // gone, none of them run, whatever the state of Text2 to Text5.
            if (Schema.Table("Resource").Column("Text1").Exists())
            {
                Delete.Column("Text1").FromTable("Resource");
                Delete.Column("Text2").FromTable("Resource");
                Delete.Column("Text3").FromTable("Resource");
                Delete.Column("Text4").FromTable("Resource");
                Delete.Column("Text5").FromTable("Resource");
            }
        }

        public override void Down()
        { }
    }
}
