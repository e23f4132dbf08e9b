/*
 * Seeds one tbl_WorkCodeStandard row with a fixed ID, Name, Type and Revision. IF NOT EXISTS on
 * that ID stops a repeat run from inserting a second copy.
 */
using System;

using FluentMigrator;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Migration.Migrations; 
namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20130830141755)]
	public class M20130830141755: FluentMigrator.Migration
	{
		public override void Up()
		{
            Execute.Sql(@"IF NOT EXISTS(SELECT 1 FROM tbl_WorkCodeStandard WHERE ID='00000000-0000-0000-0000-000000000011') INSERT INTO tbl_WorkCodeStandard (ID, [Name], [Type], [Revision]) VALUES('00000000-0000-0000-0000-000000000011', 'Prosess 2012', 'Prosess-V', '2012');");
        }

		public override void Down()
		{
		}
	}
}
