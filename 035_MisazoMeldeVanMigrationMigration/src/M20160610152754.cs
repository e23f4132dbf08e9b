namespace Misazo.MeldeVan.Migration.Migrations
{
	using FluentMigrator;
	/// <summary>
	/// Update old connection URL
	/// </summary>
	[Migration(20160610152754)]
	public class M20160610152754 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// There is no WHERE clause, so every settings row gets this URL, whatever it held
			// before.
			Execute.Sql("UPDATE [CollaborationSettings] SET Url = 'https://collab.example'");
		}

		public override void Down()
		{
			// No reverting implemented for this migration
		}
	}
}
