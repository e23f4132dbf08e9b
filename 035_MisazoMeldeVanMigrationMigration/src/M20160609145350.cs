namespace Misazo.MeldeVan.Migration.Migrations
{
	using FluentMigrator;
	/// <summary>
	/// Remove Pages column from AdditionNS8405, AdditionNS8407, AdditionNS8415
	/// </summary>
	[Migration(20160609145350)]
	public class M20160609145350 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// Each table is checked separately, so a table whose Pages column is already gone is
			// skipped and the rest still get dropped.
			if (Schema.Table("AdditionNS8405").Column("Pages").Exists())
			{
				Delete.Column("Pages").FromTable("AdditionNS8405");
			}

			if (Schema.Table("AdditionNS8407").Column("Pages").Exists())
			{
				Delete.Column("Pages").FromTable("AdditionNS8407");
			}

			if (Schema.Table("AdditionNS8415").Column("Pages").Exists())
			{
				Delete.Column("Pages").FromTable("AdditionNS8415");
			}
		}

		public override void Down()
		{
			// No reverting implemented for this migration
		}
	}
}
