/*
 * Adds nullable SenderName and CompanyName text columns of up to 1000 characters to Revision. Each
 * column is checked on its own, so one that already exists does not block adding the other.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20200727151956, TransactionBehavior.None)]
	public class M20200727151956 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (!Schema.Table("Revision").Column("SenderName").Exists())
			{
				Create.Column("SenderName").OnTable("Revision").AsString(1000).Nullable();
			}

			if (!Schema.Table("Revision").Column("CompanyName").Exists())
			{
				Create.Column("CompanyName").OnTable("Revision").AsString(1000).Nullable();
			}
		}

		public override void Down()
		{
		}
	}
}
