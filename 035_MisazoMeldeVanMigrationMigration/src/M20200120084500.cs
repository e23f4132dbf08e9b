/*
 * Drops Revision.RevisionDateTime when present, losing its data; Down does not recreate it.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20200120084500)]	
	public class M20200120084500 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if(Schema.Table("Revision").Column("RevisionDateTime").Exists())
			{
				Delete.Column("RevisionDateTime").FromTable("Revision");
			}
		}

		public override void Down()
		{
		}
	}
}
