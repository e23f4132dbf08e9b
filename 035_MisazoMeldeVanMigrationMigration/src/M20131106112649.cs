/*
 * Adds a non-null boolean flag column to tbl_Project only when it is missing, so a repeat run
 * makes no change.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20131106112649)]
    public class M20131106112649 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("tbl_Project").Column("IsFromSmartDok").Exists())
            {
                // The default of false fills the existing project rows, which the NOT NULL rule
                // would otherwise reject.
                Alter.Table("tbl_Project")
                    .AddColumn("IsFromSmartDok")
                    .AsBoolean()
                    .NotNullable()
                    .WithDefaultValue(false);
            }
        }

        public override void Down()
        {
        }
    }
}
