/*
 * Adds a nullable binary Footer column of unbounded size to Company if it is missing; existing
 * companies get null.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20201202100700L)]
    public class M20201202100700 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if(!Schema.Table("Company").Column("Footer").Exists())
            {
                Create.Column("Footer").OnTable("Company").AsBinary(Int32.MaxValue).Nullable();
            }
        }

        public override void Down()
        {
        }
    }
}
