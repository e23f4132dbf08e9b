/*
 * Adds a nullable DescriptionPictureID to BudgetCorrection, with a non-cascading key to
 * Picture.ID. Both steps share one existence check, so if the column already exists, with or
 * without its key, nothing changes.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20140926112709)]
    public class M20140926112709 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("BudgetCorrection").Column("DescriptionPictureID").Exists())
            {
                Create.Column("DescriptionPictureID").OnTable("BudgetCorrection").AsGuid().Nullable();
                Create.ForeignKey().FromTable("BudgetCorrection").ForeignColumn("DescriptionPictureID").ToTable("Picture").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
            }
        }

        public override void Down()
        {
        }
    }
}
