namespace Misazo.MeldeVan.Migration.Migrations
{
	using FluentMigrator;
	using FluentMigrator.Runner;
	#region CollaborationSettings

	/// <summary>
	/// Remove the table
	/// </summary>
	[Migration(20160613170616)]
	public class M20160613170616 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// Remove the table if exists
			if (Schema.Table("CollaborationSettings").Exists())
			{
				// Remove the reference to the View that uses the table (before removing the table)
				Execute.Sql("IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.VIEWS WHERE TABLE_NAME = 'view_CollaborationSettings') DROP VIEW [view_CollaborationSettings]");
				// Any Logging flag and Url values are lost along with the table.
				Delete.Table("CollaborationSettings");
			}
		}

		public override void Down()
		{
			// No reverting implemented for this migration
		}
	}

	#endregion
}
