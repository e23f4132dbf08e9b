/*
 * Changes tbl_Offer.PostNr to a nullable string of at most 50 characters. The alter fails if any
 * stored value is longer than 50.
 */
using System;

using FluentMigrator;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Migration.Migrations; 
namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20130618142357)]
	public class M20130618142357: FluentMigrator.Migration
	{
		public override void Up()
		{
            Alter.Table("tbl_Offer")
                .AlterColumn("PostNr")
                .AsString(50)
                .Nullable();
        }

		public override void Down()
		{
		}
	}
}
