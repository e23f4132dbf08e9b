/*
 * Adds a nullable UserDefinedFields string column of maximum length to Budget, skipping the step
 * when it already exists; Down leaves it in place.
 */
namespace Misazo.MeldeVan.Migration.Migrations
{
    using FluentMigrator;
    using Misazo.MeldeVan.Domain.Entities;

    [Migration(20190314140437)]
    public class M20190314140437 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("Budget").Column("UserDefinedFields").Exists())
            {
                Create.Column("UserDefinedFields").OnTable("Budget").AsString(int.MaxValue).Nullable();
            }
        }

        public override void Down()
        {
        }
    }
}
