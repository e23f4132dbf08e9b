/*
 * Adds a nullable UserModified date-time column to AdditionRegular.
 */
using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20150423153745)]
    public class M20150423153745 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // The table check skips the whole step on databases without AdditionRegular. The
            // column check avoids a duplicate-column error where UserModified is already present.
            if (Schema.Table("AdditionRegular").Exists() && !Schema.Table("AdditionRegular").Column("UserModified").Exists())
            {
                Alter.Table("AdditionRegular").AddColumn("UserModified").AsDateTime().Nullable();
            }
        }

        public override void Down()
        {
        }
    }
}
