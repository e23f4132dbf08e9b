/*
 * Adds IsCalculated to Resource and Quantity to ResourceResourceRelation, fills both with 0 and
 * makes them not null, then copies relations down to child resources.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20210308082300)]
	public class M20210308082300 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (!Schema.Table("Resource").Column("IsCalculated").Exists())
			{
				// The Quantity column and the copied rows are covered by this same IsCalculated
				// check.
				Create.Column("IsCalculated").OnTable("Resource").AsBoolean().Nullable();
				Execute.Sql("update [Resource] set IsCalculated=0");
				Alter.Table("Resource").AlterColumn("IsCalculated").AsBoolean().NotNullable();

				Create.Column("Quantity").OnTable("ResourceResourceRelation").AsDecimal(24, 6).Nullable();
				Execute.Sql("update [ResourceResourceRelation] set Quantity=0");
				Alter.Table("ResourceResourceRelation").AlterColumn("Quantity").AsDecimal(24, 6).NotNullable();

				// For every undeleted relation A to B, links each undeleted child of A to each
				// undeleted child of B in the same project, with Quantity 0; the left join skips
				// any pair already linked. Example: children A1, A2 and B1 give A1 to B1 and A2 to
				// B1.
				Execute.Sql(@"
					insert into ResourceResourceRelation(Id, ResourceId, RelatedResourceId, Quantity)
					select newid(), r1.id, r2.id, 0 from ResourceResourceRelation rrr
					inner join [Resource] r1 on r1.ParentId=rrr.ResourceId
					inner join [Resource] r2 on r2.ParentId=rrr.RelatedResourceId and r2.ProjectId=r1.ProjectId
					left join ResourceResourceRelation rrr2 on rrr2.ResourceId=r1.Id and rrr2.RelatedResourceId=r2.Id
					where rrr.IsDeleted=0 and r1.IsDeleted=0 and r2.IsDeleted=0 and rrr2.id is null");
			}
		}

		public override void Down()
		{
		}
	}
}
