using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20120918114735)]
	public class M20120918114735 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// Only the row with this ID is changed. If the row is missing, nothing is updated.
			Update.Table("tbl_WorkCodeStandard").Set(new { Revision = "2011" }).Where(new { ID = "00000000-0000-0000-0000-000000000009" });

			// Spaces are removed and the value is left-padded with zeros to 4 characters, so '12
			// 3' becomes '0123'. A NULL value stays NULL, because concatenating with NULL yields
			// NULL.
			Execute.Sql(@"UPDATE [tbl_Customer] SET [VisitZip]=RIGHT('0000' + REPLACE([VisitZip], ' ', ''), 4)");
			// The column is narrowed to CHAR(4) after the values are rewritten, so none is cut.
			Alter.Table("tbl_Customer").AlterColumn("VisitZip").AsCustom("CHAR(4)").Nullable();
		}

		public override void Down()
		{
			// Down is not supported
		}
	}
}
