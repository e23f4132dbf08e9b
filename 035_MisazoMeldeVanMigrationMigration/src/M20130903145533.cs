/*
 * Inserts one row with a fixed ID, Name, Type and Revision into WorkCodeStandard. There is no
 * existence check before the insert.
 */
using System;

using FluentMigrator;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Migration.Migrations; 
namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20130903145533)]
	public class M20130903145533: FluentMigrator.Migration
	{
		public override void Up()
		{
            Execute.Sql(@"INSERT INTO WorkCodeStandard (ID, [Name], [Type], [Revision]) VALUES('00000000-0000-0000-0000-000000000012', 'NS 3420 utg. 5 (2013)', 'NS3420-4', '2013');");
        }

		public override void Down()
		{
		}
	}
}
