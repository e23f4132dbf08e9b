/*
 * Adds a nullable PriceRequest text column of up to 1000 characters to Resource, and skips
 * creation when the column already exists so the step can run again.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20200515094500, TransactionBehavior.None)]
    public class M20200515094500 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("Resource").Column("PriceRequest").Exists())
            {
                Create.Column("PriceRequest").OnTable("Resource").AsString(1000).Nullable();
            }
        }

        public override void Down()
        {
        }
    }
}
