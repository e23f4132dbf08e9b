/*
 * Lets an Addition row refer to another Addition through a nullable ParentID, so rows without a
 * parent stay valid. The key does not cascade, and both steps run only when the column is missing.
 */
using FluentMigrator;
using System.Data;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20141027093355)]
    public class M20141027093355 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("Addition").Column("ParentID").Exists())
            {
                Alter.Table("Addition").AddColumn("ParentID").AsGuid().Nullable();
                Create.ForeignKey().FromTable("Addition").ForeignColumn("ParentID").ToTable("Addition").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
            }
        }

        public override void Down()
        {
        }
    }
}
