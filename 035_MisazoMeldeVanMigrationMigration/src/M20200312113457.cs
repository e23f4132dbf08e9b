/*
 * Adds a non-null byte column PostnrType to PostnrChapter when missing, filling existing rows with
 * the default 0.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20200312113457)]	
	public class M20200312113457 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if(!Schema.Table("PostnrChapter").Column("PostnrType").Exists())
			{
				Create.Column("PostnrType").OnTable("PostnrChapter").AsByte().NotNullable().WithDefaultValue(0);
			}
		}

        public override void Down()
		{
		}
	}
}
