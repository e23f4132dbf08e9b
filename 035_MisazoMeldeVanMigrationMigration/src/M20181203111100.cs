/*
 * Adds a required IsPrinted flag to AdditionDocument, in three steps, when the column is missing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20181203111100)]
	public class M20181203111100 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if(!Schema.Table("AdditionDocument").Column("IsPrinted").Exists())
			{
				// The column starts out nullable so that every existing row can be set to 1
				// (printed) before the column is made NOT NULL.
				Create.Column("IsPrinted").OnTable("AdditionDocument").AsBoolean().Nullable();
				Execute.Sql("update AdditionDocument set IsPrinted=1");
				Alter.Table("AdditionDocument").AlterColumn("IsPrinted").AsBoolean().NotNullable();
			}
		}

		public override void Down()
		{
		}		
	}
}
