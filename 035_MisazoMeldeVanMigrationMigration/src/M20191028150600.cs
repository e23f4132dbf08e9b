/*
 * Drops OutgoingInvoice.IsLast if present, deleting its default constraint first because SQL
 * Server blocks dropping a column bound to one; Down restores nothing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20191028150600)]
	public class M20191028150600 : FluentMigrator.Migration
	{
		public override void Up()
		{
            if (Schema.Table("OutgoingInvoice").Column("IsLast").Exists())
            {
                Delete.DefaultConstraint().OnTable("OutgoingInvoice").OnColumn("IsLast");
                Delete.Column("IsLast").FromTable("OutgoingInvoice");
            }
		}


		public override void Down()
		{
		}
	}
}
