namespace Misazo.MeldeVan.Migration.Migrations
{
	using FluentMigrator;
	/// <summary>
	/// Postal code details
	/// Update [ZipCode] table with (new) regional data
	/// </summary>
	[Migration(20160518094604)]
	public class M20160518094604 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// Truncate the existing table (in case the Zipcode.sql script doesn't have TRUNCATE statement of it's own)
			Execute.Sql("DELETE FROM [ZipCode]");

			// Execute the script
			Execute.EmbeddedScript("Zipcode.sql");
		}

		public override void Down()
		{
			// No reverting implemented for this migration
		}
	}
}
