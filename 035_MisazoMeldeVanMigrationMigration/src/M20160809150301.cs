/*
 * Adds a non-null IsActive flag to User, filling existing rows with 1 before making the column
 * non-null; the whole step is skipped when the column exists.
 */
using FluentMigrator;


namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20160809150301)]
	public class M20160809150301 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (!Schema.Table("User").Column("IsActive").Exists())
			{
				Create.Column("IsActive").OnTable("User").AsBoolean().Nullable();
				Execute.Sql("update [User] set IsActive = 1");
				Alter.Table("User").AlterColumn("IsActive").AsBoolean().NotNullable();
			}
		}

		public override void Down()
		{
		}
	}
}
