/*
 * Drops the three ExperienceBank tables and the ShowOldExperienceBank settings column, but only
 * while the ExperienceBank table still exists.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [FluentMigrator.Migration(20181113143000)]
    public class M20181113143000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("ExperienceBank").Exists())
            {
                Delete.Table("ExperienceBankCalculation");
                Delete.Table("ExperienceBank");
                Delete.Table("ExperienceBankGroup");
                // The default constraint is removed first, because SQL Server will not drop a
                // column that a default constraint still depends on.
                Delete.DefaultConstraint().OnTable("DefaultProjectSettings").OnColumn("ShowOldExperienceBank");
                Delete.Column("ShowOldExperienceBank").FromTable("DefaultProjectSettings");                
            }
        }

        public override void Down()
        {

        }

     
    }
} 
