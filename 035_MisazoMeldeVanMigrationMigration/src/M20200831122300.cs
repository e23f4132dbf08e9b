/*
 * Adds a nullable ReportDate column to SmallProject, and skips creation when the column already
 * exists so the migration can run again without error.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20200831122300, TransactionBehavior.None)]
    public class M20200831122300 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("SmallProject").Column("ReportDate").Exists())
            {
                Create.Column("ReportDate").OnTable("SmallProject").AsDateTime().Nullable();
            }
        }

        public override void Down()
        {
        }
    }
}
