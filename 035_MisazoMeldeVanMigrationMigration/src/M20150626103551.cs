/*
 * Adds a nullable FullName column to User, fills it from the linked Worker's first, middle and
 * last names joined by spaces with null parts skipped ('A', null, 'B' gives 'A B'), then removes
 * the WorkerID link.
 */
using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20150626103551)]
public class M20150626103551 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (!Schema.Table("User").Column("FullName").Exists())
		{
			Alter.Table("User")
				.AddColumn("FullName")
				.AsString(1000)
				.Nullable();

			// Fill the column with existing data
			Execute.Sql(@"update u set u.[FullName] = LTRIM(isnull(w.[Firstname],'') + isnull(' '+w.[Middlename],'') + isnull(' '+w.[Lastname],''))
					from [User] u inner join [Worker] w on w.[ID] = u.[WorkerID]");

			// The fill above reads WorkerID, so the key and column are dropped only after it, and
			// the key goes first because a column still under a foreign key cannot be dropped.
			Delete.ForeignKey("FK_User_Worker")
				.OnTable("User");

			Delete.Column("WorkerID")
				.FromTable("User");
		}

	}

	public override void Down()
	{
	}
}
