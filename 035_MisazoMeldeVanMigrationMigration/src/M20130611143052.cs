/*
 * Adds a nullable OfferID GUID to tbl_TenderCalculationRelation with a foreign key to
 * tbl_Offer.ID. This happens only when the column is missing, and existing rows start with NULL.
 */
using System;

using FluentMigrator;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Migration.Migrations; 
namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20130611143052)]
	public class M20130611143052: FluentMigrator.Migration
	{
		public override void Up()
		{
            if (!Schema.Table("tbl_TenderCalculationRelation").Column("OfferID").Exists())
            {
                Alter.Table("tbl_TenderCalculationRelation")
                    .AddColumn("OfferID").AsGuid().Nullable()
                    .ForeignKey("tbl_Offer", "ID");
            }
        }

		public override void Down()
		{
		}
	}
}
