namespace Misazo.MeldeVan.Migration.Migrations
{
	using FluentMigrator;
	/// <summary>
	/// Add the COPY type for Additions
	/// </summary>
	[Migration(20160530113400)]
	public class M20160530113400 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// The existence check keeps the insert rerunnable without breaking on a duplicate key
			// for 'COPY'.
			Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimAdditionType WHERE ID='COPY') INSERT INTO DimAdditionType (ID, [Name]) VALUES('COPY', 'Endringsordre');");
		}

		public override void Down()
		{
			// No reverting implemented for this migration
		}
	}
}
