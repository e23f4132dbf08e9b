/*
 * Converts PostnrLevel's postnr type and AdditionRegular's price type code columns into non-null
 * byte columns and deletes both lookup tables. The whole block, including the AdditionRegular
 * steps, runs only when DimPostnrType exists. The order matters: foreign keys are dropped, values
 * are rewritten, columns are renamed and retyped, and the lookup tables are deleted last.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20180226100000)]
    public class M20180226100000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("DimPostnrType").Exists())
            {
                Delete.ForeignKey("FK_PostnrLevel_DimPostnrType").OnTable("PostnrLevel");
                Delete.ForeignKey("FK_AdditionRegular_DimPriceTypeID_DimPriceType_ID").OnTable("AdditionRegular");

                // The sixteen codes map to 1 through 16, and anything else, NULL included, maps to
                // 0. All of these values fit the 0 to 255 range of a byte column.
                Execute.Sql(@"update [PostnrLevel] set DimPostnrTypeId = case DimPostnrTypeId
					when 'Chapter1' then '1'
					when 'Chapter2' then '2'
					when 'SequenceNr1' then '3'
					when 'SequenceNr2' then '4'
					when 'Group1' then '5'
					when 'Group2' then '6'
					when 'Place' then '7'
					when 'Element' then '8'
					when 'Process' then '9'
					when 'RekvID' then '10'
					when 'Type1' then '11'
					when 'Type2' then '12'
					when 'Type3' then '13'
					when 'Type4' then '14'
					when 'Type5' then '15'
					when 'Type6' then '16'
					else '0' end");

                Execute.Sql(@"update [AdditionRegular] set DimPriceTypeId = case DimPriceTypeId
					when 'REALCOST' then '1'
					when 'PRELIMINARY' then '2'
					when 'FREE' then '3'
					when 'UNITPRICES' then '4'
					when 'CALCULATION' then '5'
					else '0' end");

                Rename.Column("DimPostnrTypeId").OnTable("PostnrLevel").To("PostnrType");
                Rename.Column("DimPriceTypeId").OnTable("AdditionRegular").To("PriceType");

                Alter.Table("PostnrLevel").AlterColumn("PostnrType").AsByte().NotNullable();
                Alter.Table("AdditionRegular").AlterColumn("PriceType").AsByte().NotNullable();

                Delete.Table("DimPostnrType");
                Delete.Table("DimPriceType");
            }
        }

        public override void Down()
        {
        }
    }
}
