/*
 * Removes AdditionSimple.DescriptionTextId when present, dropping its foreign key first because a
 * column under a constraint cannot be dropped.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20230427130000)]
public class M20230427130000 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (Schema.Table("AdditionSimple").Column("DescriptionTextId").Exists())
		{
			Delete.ForeignKey("FK_AdditionSimple_DescriptionTextId_Text_Id").OnTable("AdditionSimple");
			Delete.Column("DescriptionTextId").FromTable("AdditionSimple");
		}
	}

	public override void Down()
	{

	}
}
