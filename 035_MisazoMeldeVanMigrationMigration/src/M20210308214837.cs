/*
 * Adds a nullable Guid OrganizationId to Tenant when absent; existing rows keep null because
 * nothing is filled in.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20210308214837)]
	public class M20210308214837 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (!Schema.Table("Tenant").Column("OrganizationId").Exists())
			{
				Create.Column("OrganizationId").OnTable("Tenant").AsGuid().Nullable();
			}
		}

		public override void Down()
		{
		}
	}
}
