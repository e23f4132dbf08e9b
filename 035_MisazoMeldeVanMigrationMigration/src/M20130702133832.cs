/*
 * Re-declares tbl_TenderCalculationRelation.OfferID as a nullable GUID. The alter runs only if the
 * column exists, so databases without it are left alone.
 */
using System;

using FluentMigrator;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Migration.Migrations; 
namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20130702133832)]
	public class M20130702133832: FluentMigrator.Migration
	{
		public override void Up()
		{
            if (Schema.Table("tbl_TenderCalculationRelation").Column("OfferID").Exists())
            {
                Alter.Table("tbl_TenderCalculationRelation")
                    .AlterColumn("OfferID").AsGuid().Nullable();
            }
        }

		public override void Down()
		{
		}
	}
}
