/*
 * Replaces the text code column CoverSource on Calculation, and the LastChangedCover column on
 * both Calculation and Budget, with non-null byte values, then deletes the DimCoverSource and
 * DimLastChangedCover lookup tables. Foreign keys are dropped first, each code is rewritten in
 * place, the columns are renamed and retyped, and the tables are deleted last. The block runs only
 * while DimCoverSource still exists.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20180223093000)]
    public class M20180223093000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("DimCoverSource").Exists())
            {
                Delete.ForeignKey("FK_Calculation_DimCoverSource").OnTable("Calculation");
                Delete.ForeignKey("FK_Calculation_DimLastChangedCover").OnTable("Calculation");
                Delete.ForeignKey("FK_Budget_DimLastChangedCover").OnTable("Budget");

                // The ELSE branch also catches nulls and unlisted codes, so every row ends up as a
                // digit string. For example, 'RESBANK' becomes '3' and NULL becomes '0', and both
                // values pass the NOT NULL byte alter below.
                Execute.Sql(@"update Calculation set DimCoverSourceId = case DimCoverSourceId
					when 'MANUAL' then '1'
					when 'COVERTABLE' then '2'
					when 'RESBANK' then '3'
					else '0' end");
                Execute.Sql(@"update Calculation set DimLastChangedCoverId = case DimLastChangedCoverId
					when 'CMARGINPERC' then '1'
					when 'CMARGIN' then '2'
					when 'MARKUPPERC' then '3'
					else '0' end");
                Execute.Sql(@"update Budget set DimLastChangedCoverId = case DimLastChangedCoverId
					when 'CMARGINPERC' then '1'
					when 'CMARGIN' then '2'
					when 'MARKUPPERC' then '3'
					else '0' end");

                Rename.Column("DimCoverSourceId").OnTable("Calculation").To("CoverSource");
                Rename.Column("DimLastChangedCoverId").OnTable("Calculation").To("LastChangedCover");
                Rename.Column("DimLastChangedCoverId").OnTable("Budget").To("LastChangedCover");

                Alter.Table("Calculation").AlterColumn("CoverSource").AsByte().NotNullable();
                Alter.Table("Calculation").AlterColumn("LastChangedCover").AsByte().NotNullable();
                Alter.Table("Budget").AlterColumn("LastChangedCover").AsByte().NotNullable();

                Delete.Table("DimCoverSource");
                Delete.Table("DimLastChangedCover");
            }
        }

        public override void Down()
        {
        }
    }
}
