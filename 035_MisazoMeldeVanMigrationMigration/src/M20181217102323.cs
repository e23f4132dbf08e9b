/*
 * Creates the PriceRequest table if it is missing, with a Guid key, an optional reply address and
 * email signature, a soft-delete flag and audit columns.
 */
using FluentMigrator;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20181217102323)]
	public class M20181217102323 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if(!Schema.Table("PriceRequest").Exists())
			{
				// Created and Modified default to the server's current UTC time. RowVersion is a
				// SQL Server TIMESTAMP, which the server sets and changes on every update, so
				// comparing it detects concurrent changes.
				Create
					.Table("PriceRequest")
					.WithColumn("Id").AsGuid().PrimaryKey()
					.WithColumn("ReplyTo").AsString(1000).Nullable()
					.WithColumn("EmailSignature").AsString(int.MaxValue).Nullable()
					.WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
					.WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
					.WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
					.WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable()
					;
			}
		}

		public override void Down()
		{
		}
	}
}
