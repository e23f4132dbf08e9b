/*
 * Removes the Area columns from ZipCode, Tender, Worker, Customer and Company, and VisitArea from
 * Customer.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20221130143900)]
public class M20221130143900 : FluentMigrator.Migration
{
	public override void Up()
	{
		// Only ZipCode.Area is checked; the other five drops expect their columns to exist
		// whenever it does.
		if (base.Schema.Table("ZipCode").Column("Area").Exists())
		{
			base.Delete.Column("Area").FromTable("ZipCode");
			base.Delete.Column("Area").FromTable("Tender");
			base.Delete.Column("Area").FromTable("Worker");
			base.Delete.Column("Area").FromTable("Customer");
			base.Delete.Column("VisitArea").FromTable("Customer");
			base.Delete.Column("Area").FromTable("Company");
		}
	}
		
	public override void Down()
	{
	}
}
