/*
 * Sets IsDeleted to 1 on every ResourceResourceRelation row that links a resource to itself.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20220818141500)]
public class M20220818141500 : FluentMigrator.Migration
{
	public override void Up()
	{
		base.Execute.Sql("update ResourceResourceRelation set IsDeleted=1 where ResourceId = RelatedResourceId");
	}
		
	public override void Down()
	{
	}
}
