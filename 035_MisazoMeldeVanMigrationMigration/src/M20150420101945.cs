/*
 * Creates CustomColumnName, a table that pairs a type name and property with a display name and an
 * optional custom name. It seeds the table with one row for each of Resource's Text1 to Text5
 * columns. The seed rows are inserted only together with table creation, so a database that
 * already has the table receives none of them.
 */
using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20150420101945)]
    public class M20150420101945 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("CustomColumnName").Exists())
            {
                Create.Table("CustomColumnName")
                    .WithColumn("ID").AsGuid().PrimaryKey()
                    .WithColumn("Type").AsString(250).NotNullable()
                    .WithColumn("Property").AsString(250).NotNullable()
                    .WithColumn("Name").AsString(250).NotNullable()
                    .WithColumn("CustomName").AsString(250).Nullable()
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                    .WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                    .WithColumn("ModifiedBy").AsGuid().Nullable();

                // Each row gets a new Guid at run time, so IDs differ between databases. Type is
                // the full name of the model class, and Property matches a column added to
                // Resource earlier. CustomName is left null, while IsDeleted, Created and Modified
                // take their column defaults.
                Insert.IntoTable("CustomColumnName").Row(new{ID = Guid.NewGuid(), Type = "Misazo.MeldeVan.Model.Resource", Property = "Text1", Name = "Fritekst 1" });
                Insert.IntoTable("CustomColumnName").Row(new { ID = Guid.NewGuid(), Type = "Misazo.MeldeVan.Model.Resource", Property = "Text2", Name = "Fritekst 2" });
                Insert.IntoTable("CustomColumnName").Row(new { ID = Guid.NewGuid(), Type = "Misazo.MeldeVan.Model.Resource", Property = "Text3", Name = "Fritekst 3" });
                Insert.IntoTable("CustomColumnName").Row(new { ID = Guid.NewGuid(), Type = "Misazo.MeldeVan.Model.Resource", Property = "Text4", Name = "Fritekst 4" });
                Insert.IntoTable("CustomColumnName").Row(new { ID = Guid.NewGuid(), Type = "Misazo.MeldeVan.Model.Resource", Property = "Text5", Name = "Fritekst 5" });
            }
        }

        public override void Down()
        {
        }
    }
}
