/*
 * Adds a required Name column to PostnrLevel, seeds it from PostnrType, then rewrites two names.
 * The column work runs only when Name is missing, but the renames run in every case.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20200317093930)]	
	public class M20200317093930 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if(!Schema.Table("PostnrLevel").Column("Name").Exists())
			{
                // Nullable at first so rows can be filled before NOT NULL is set; a PostnrType
                // outside 1 to 16 leaves Name NULL and makes the ALTER fail.
                Create.Column("Name").OnTable("PostnrLevel").AsString(1000).Nullable();
                Execute.Sql(@"
                    UPDATE PostnrLevel SET [Name] =
                    CASE 
	                    WHEN [PostnrType] = 1 THEN 'Fagkapittel'
	                    WHEN [PostnrType] = 2 THEN 'Bygningsdel'
	                    WHEN [PostnrType] = 3 THEN 'Hovedløpenr'
	                    WHEN [PostnrType] = 4 THEN 'Underløpenr'
	                    WHEN [PostnrType] = 5 THEN 'Hovedgruppe'
	                    WHEN [PostnrType] = 6 THEN 'Undergruppe'
	                    WHEN [PostnrType] = 7 THEN 'Sted'
	                    WHEN [PostnrType] = 8 THEN 'Element'
	                    WHEN [PostnrType] = 9 THEN 'Prosess'
	                    WHEN [PostnrType] = 10 THEN 'RekvID'
	                    WHEN [PostnrType] = 11 THEN 'Type1'
	                    WHEN [PostnrType] = 12 THEN 'Type2'
	                    WHEN [PostnrType] = 13 THEN 'Type3'
	                    WHEN [PostnrType] = 14 THEN 'Type4'
	                    WHEN [PostnrType] = 15 THEN 'Type5'
	                    WHEN [PostnrType] = 16 THEN 'Type6'
                    END
                    WHERE [Name] IS NULL");
                Execute.Sql(@"ALTER TABLE [PostnrLevel] ALTER COLUMN [Name] NVARCHAR(1000) NOT NULL");
            }
            // Outside the existence check, so rows named earlier are renamed too; a type 4 row
            // seeded above ends as 'Underlopenr'.
            Execute.Sql("UPDATE [PostnrLevel] SET [Name] = 'Hovedløpenr' WHERE [Name] = 'Hovedlopenr'");
            Execute.Sql("UPDATE [PostnrLevel] SET [Name] = 'Underlopenr' WHERE [Name] = 'Underløpenr'");

        }

		public override void Down()
		{
		}
	}
}
