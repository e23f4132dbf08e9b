namespace Misazo.MeldeVan.Migration.Migrations
{
	using FluentMigrator;
	using System;
	/// <summary>
	/// Alter BudgetMeasurementItemDocument.SourceID and BudgetMeasurementItemPicture.SourceID columns to be nullable
	/// </summary>
	[Migration(20160502150922)]
	public class M20160502150922 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// Existing values are kept; the length stays 36 and only the null rule changes.
			Alter.Table("BudgetMeasurementItemDocument").AlterColumn("SourceID").AsString(36).Nullable();
			Alter.Table("BudgetMeasurementItemPicture").AlterColumn("SourceID").AsString(36).Nullable();
		}

		public override void Down()
		{
			// No reverting implemented for this migration
		}
	}
}
