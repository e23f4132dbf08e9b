/*
 * Makes Budget.PostId a required text column of up to 1000 characters.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20200804135600, TransactionBehavior.None)]
    public class M20200804135600 : FluentMigrator.Migration
    {
        public override void Up()
        {
			Execute.Sql("update [Budget] set [PostId] = Id where [PostId] is null");
			// The update above must run first, because the NOT NULL change fails while any row
			// still holds null.
			Alter.Table("Budget").AlterColumn("PostId").AsString(1000).NotNullable();
        }

        public override void Down()
        {
        }
    }
}
