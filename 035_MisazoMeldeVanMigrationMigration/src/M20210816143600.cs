/*
 * Strips locking and picture data from IncomingInvoice: one default constraint, two foreign keys
 * and five columns. It runs only while IsLocked is still present.
 */
using FluentMigrator;
namespace Misazo.MeldeVan.Migration.Migrations
{
	[MigrationAttribute(2021_08_16_14_36_00)]
	public class M20210816143600 : FluentMigrator.Migration
	{
		public override void Up()
		{

			if (Schema.Table("IncomingInvoice").Column("IsLocked").Exists())
			{
				// The default on IsLocked and both foreign keys go first, because SQL Server
				// refuses to drop a column that a constraint is still bound to.
				Delete.DefaultConstraint().OnTable("IncomingInvoice").OnColumn("IsLocked");

				Delete.ForeignKey("FK_IncomingInvoice_Picture").OnTable("IncomingInvoice");
				Delete.ForeignKey("FK_IncomingInvoice_User").OnTable("IncomingInvoice");

				Delete.Column("IsLocked").FromTable("IncomingInvoice");
				Delete.Column("Locked").FromTable("IncomingInvoice");
				Delete.Column("PictureLocation").FromTable("IncomingInvoice");
				Delete.Column("PictureId").FromTable("IncomingInvoice");
				Delete.Column("LockedByUserId").FromTable("IncomingInvoice");
			}
		}
		public override void Down()
		{
		}
	}
}
