/*
 * Adds a nullable text column of unbounded length, EmailSignature2, to PriceRequest if it is
 * missing; existing rows get null.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20201016153000L)]
    public class M20201016153000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if(!Schema.Table("PriceRequest").Column("EmailSignature2").Exists())
            {
                Create.Column("EmailSignature2").OnTable("PriceRequest").AsString(Int32.MaxValue).Nullable();
            }
        }

        public override void Down()
        {
        }
    }
}
