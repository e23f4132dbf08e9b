/*
 * Replaces tbl_ExperienceBank's ProjectID link with a copied ProjectName string, and does so only
 * while ProjectName is missing. The order matters: the column must exist before it is filled from
 * tbl_Project.Name, and the foreign key must be dropped before ProjectID can be deleted.
 */
using System;

using FluentMigrator;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Migration.Migrations; 
namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20130809155546)]
	public class M20130809155546: FluentMigrator.Migration
	{
		public override void Up()
		{
            if (!Schema.Table("tbl_ExperienceBank").Column("ProjectName").Exists())
            {
                Alter.Table("tbl_ExperienceBank")
                     .AddColumn("ProjectName").AsString(150).Nullable();

                // The inner join skips rows whose ProjectID matches no project, so those rows keep
                // a NULL ProjectName.
                Execute.Sql(@"UPDATE t1 SET t1.[ProjectName] = t2.[Name] FROM [tbl_ExperienceBank] AS t1 INNER JOIN [tbl_Project] AS t2 ON t1.[ProjectID] = t2.[ID]");
                Delete.ForeignKey("FK_ExperienceBank_Project").OnTable("tbl_ExperienceBank");
                Delete.Column("ProjectID").FromTable("tbl_ExperienceBank");
            }
        }

		public override void Down()
		{
		}
	}
}
