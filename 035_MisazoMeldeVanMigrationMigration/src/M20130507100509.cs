/*
 * Changes tbl_Document.FileType to a non-nullable string of at most 100 characters. The alter runs
 * every time the migration is applied, and Down reverts nothing.
 */
using FluentMigrator;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Migration.Migrations; 
namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20130507100509)]
	public class M20130507100509: FluentMigrator.Migration
	{
		public override void Up()
		{
            Alter.Table("tbl_Document")
                .AlterColumn("FileType")
                .AsString(100)
                .NotNullable();
        }

		public override void Down()
		{
		}
	}
}
