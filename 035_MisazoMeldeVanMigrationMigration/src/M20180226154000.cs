/*
 * Uses the same pattern for requirements, resource types and rounding mode. Foreign keys to the
 * Dim tables are dropped, text keys are rewritten as numbers, and the columns are renamed and made
 * non-null bytes; then the Dim tables are removed. Only DimRequirement is checked, and its absence
 * is taken to mean the whole step has already run.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20180226154000)]
    public class M20180226154000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("DimRequirement").Exists() == false)
                return;

            Delete.ForeignKey("FK_BudgetDescriptionRequirement_DimRequirement").OnTable("BudgetDescriptionRequirement");
            Delete.ForeignKey("FK_Resource_DimResourceType").OnTable("Resource");
            Delete.ForeignKey("FK_ResourceGroup_DimResourceType").OnTable("ResourceGroup");
            Delete.ForeignKey("FK_Budget_DimRoundingAppliedTo").OnTable("Budget");

            // Each case maps the listed keys to '1' and upward, so 'KravC' becomes '3'; null or
            // unknown keys become '0'.
            Execute.Sql(@"update [BudgetDescriptionRequirement] set DimRequirementId = case DimRequirementId
					when 'KravA' then '1'
					when 'KravB' then '2'
					when 'KravC' then '3'
					when 'KravD' then '4'
					when 'KravE' then '5'
					when 'KravX' then '6'
					else '0' end");
            Execute.Sql(@"update [Resource] set DimResourceTypeId = case DimResourceTypeId
					when 'OTHER' then '1'
					when 'WORKER' then '2'
					when 'MACHINE' then '3'
					when 'GOODS' then '4'
					else '0' end");
            // Uses the same mapping as Resource, so after the rename both tables' ResourceType
            // columns hold matching codes: 'MACHINE' is 3 in each.
            Execute.Sql(@"update [ResourceGroup] set DefaultResourceTypeId = case DefaultResourceTypeId
					when 'OTHER' then '1'
					when 'WORKER' then '2'
					when 'MACHINE' then '3'
					when 'GOODS' then '4'
					else '0' end");
            Execute.Sql(@"update [Budget] set DimRoundingAppliedToId = case DimRoundingAppliedToId
					when 'UNITPRICE' then '1'
					when 'POSTPRICE' then '2'
					else '0' end");

            Rename.Column("DimRequirementId").OnTable("BudgetDescriptionRequirement").To("Requirement");
            Rename.Column("DimResourceTypeId").OnTable("Resource").To("ResourceType");
            Rename.Column("DefaultResourceTypeId").OnTable("ResourceGroup").To("ResourceType");
            Rename.Column("DimRoundingAppliedToId").OnTable("Budget").To("RoundingAppliedTo");

            // These alterations come after the rewrite and the rename, because only then does
            // every row hold a small digit string that a non-null byte column can take.
            Alter.Table("BudgetDescriptionRequirement").AlterColumn("Requirement").AsByte().NotNullable();
            Alter.Table("Resource").AlterColumn("ResourceType").AsByte().NotNullable();
            Alter.Table("ResourceGroup").AlterColumn("ResourceType").AsByte().NotNullable();
            Alter.Table("Budget").AlterColumn("RoundingAppliedTo").AsByte().NotNullable();

            Delete.Table("DimRequirement");
            Delete.Table("DimResourceType");
            Delete.Table("DimRoundingAppliedTo");
        }

        public override void Down()
        {
            
        }
    }
}
