/*
 * Merges the four tables AdditionNs8405, AdditionNs8406, AdditionNs8407 and AdditionNs8415 into
 * one AdditionNs table, and records in the new Addition.AdditionSpec column which of them each
 * addition used. The 8405 table is renamed in place and the other three are copied into it with
 * their Ids kept. Addition's four foreign-key columns then collapse into one AdditionNsId. Nothing
 * runs if AdditionSpec already exists.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20230309113000)]
    public class M20230309113000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("Addition").Column("AdditionSpec").Exists())
            {
                Create.Column("AdditionSpec").OnTable("Addition").AsByte().Nullable();
                // The CASE checks the columns in order and the first non-null one wins: a row with
                // only AdditionNs8407Id set gets 3, a row with none set gets 0, and a row with
                // both 8405 and 8415 set gets 1. Because the else branch covers every remaining
                // row, no value is left null.
                Execute.Sql("UPDATE [Addition] SET AdditionSpec = case\r\n\t\t\t\t\twhen AdditionNs8405Id is not null then 1\r\n\t\t\t\t\twhen AdditionNs8406Id is not null then 2\r\n\t\t\t\t\twhen AdditionNs8407Id is not null then 3\r\n\t\t\t\t\twhen AdditionNs8415Id is not null then 4\r\n\t\t\t\t\telse 0 end");
                // The column can become non-nullable only because the update above filled every
                // row.
                Alter.Table("Addition").AlterColumn("AdditionSpec").AsByte().NotNullable();
                
                // Renaming keeps the 8405 rows and their Ids unchanged, so additions that already
                // point at them need no data change, only the column rename below.
                Rename.Table("AdditionNs8405").To("AdditionNs");
                Rename.Column("AdditionNs8405Id").OnTable("Addition").To("AdditionNsId");

                // Rows keep their original Id so that the later updates can copy the old
                // foreign-key values into AdditionNsId unchanged. Unlike the two inserts below,
                // this one writes 0 into IsBasisCostChanged and IsCostChanged instead of reading
                // them from AdditionNs8406.
                Execute.Sql("INSERT INTO [AdditionNs]\r\n\t\t\t\t\t\t([Id]\r\n\t\t\t\t\t\t,[ReasonTextId]\r\n\t\t\t\t\t\t,[ProgressConsequenceTextId]\r\n\t\t\t\t\t\t,[CompensationConsequenceTextId]\r\n\t\t\t\t\t\t,[AdditionReason]\r\n\t\t\t\t\t\t,[AdditionPriceChange]\r\n\t\t\t\t\t\t,[AdditionCostSpecification]\r\n\t\t\t\t\t\t,[AdditionCostBasis]\r\n\t\t\t\t\t\t,[AnswerDeadlineDate]\r\n\t\t\t\t\t\t,[DeadlineDelayReason]\r\n\t\t\t\t\t\t,[IsPriceChanged]\r\n\t\t\t\t\t\t,[IsDeadlineChanged]\r\n\t\t\t\t\t\t,[IsBasisCostChanged]\r\n\t\t\t\t\t\t,[IsCostChanged]\r\n\t\t\t\t\t\t,[IsUnitPriceChanged]\r\n\t\t\t\t\t\t,[IsUnknownChanged]\r\n\t\t\t\t\t\t,[AdditionalOrderNr]\r\n\t\t\t\t\t\t,[AdditionalOrderDate]\r\n\t\t\t\t\t\t,[Created]\r\n\t\t\t\t\t\t,[Modified]\r\n\t\t\t\t\t\t,[IsDeleted])\r\n\t\t\t\t\tselect [Id]\r\n\t\t\t\t\t\t,[ReasonTextId]\r\n\t\t\t\t\t\t,[ProgressConsequenceTextId]\r\n\t\t\t\t\t\t,[CompensationConsequenceTextId]\r\n\t\t\t\t\t\t,[AdditionReason]\r\n\t\t\t\t\t\t,[AdditionPriceChange]\r\n\t\t\t\t\t\t,[AdditionCostSpecification]\r\n\t\t\t\t\t\t,[AdditionCostBasis]\r\n\t\t\t\t\t\t,[AnswerDeadlineDate]\r\n\t\t\t\t\t\t,[DeadlineDelayReason]\r\n\t\t\t\t\t\t,[IsPriceChanged]\r\n\t\t\t\t\t\t,[IsDeadlineChanged]\r\n\t\t\t\t\t\t,0\r\n\t\t\t\t\t\t,0\r\n\t\t\t\t\t\t,[IsUnitPriceChanged]\r\n\t\t\t\t\t\t,[IsUnknownChanged]\r\n\t\t\t\t\t\t,[AdditionalOrderNr]\r\n\t\t\t\t\t\t,[AdditionalOrderDate]\r\n\t\t\t\t\t\t,[Created]\r\n\t\t\t\t\t\t,[Modified]\r\n\t\t\t\t\t\t,[IsDeleted]\r\n\t\t\t\t\tfrom AdditionNs8406");
                Execute.Sql("INSERT INTO [AdditionNs]\r\n\t\t\t\t\t\t([Id]\r\n\t\t\t\t\t\t,[ReasonTextId]\r\n\t\t\t\t\t\t,[ProgressConsequenceTextId]\r\n\t\t\t\t\t\t,[CompensationConsequenceTextId]\r\n\t\t\t\t\t\t,[AdditionReason]\r\n\t\t\t\t\t\t,[AdditionPriceChange]\r\n\t\t\t\t\t\t,[AdditionCostSpecification]\r\n\t\t\t\t\t\t,[AdditionCostBasis]\r\n\t\t\t\t\t\t,[AnswerDeadlineDate]\r\n\t\t\t\t\t\t,[DeadlineDelayReason]\r\n\t\t\t\t\t\t,[IsPriceChanged]\r\n\t\t\t\t\t\t,[IsDeadlineChanged]\r\n\t\t\t\t\t\t,[IsBasisCostChanged]\r\n\t\t\t\t\t\t,[IsCostChanged]\r\n\t\t\t\t\t\t,[IsUnitPriceChanged]\r\n\t\t\t\t\t\t,[IsUnknownChanged]\r\n\t\t\t\t\t\t,[AdditionalOrderNr]\r\n\t\t\t\t\t\t,[AdditionalOrderDate]\r\n\t\t\t\t\t\t,[Created]\r\n\t\t\t\t\t\t,[Modified]\r\n\t\t\t\t\t\t,[IsDeleted])\r\n\t\t\t\t\tselect [Id]\r\n\t\t\t\t\t\t,[ReasonTextId]\r\n\t\t\t\t\t\t,[ProgressConsequenceTextId]\r\n\t\t\t\t\t\t,[CompensationConsequenceTextId]\r\n\t\t\t\t\t\t,[AdditionReason]\r\n\t\t\t\t\t\t,[AdditionPriceChange]\r\n\t\t\t\t\t\t,[AdditionCostSpecification]\r\n\t\t\t\t\t\t,[AdditionCostBasis]\r\n\t\t\t\t\t\t,[AnswerDeadlineDate]\r\n\t\t\t\t\t\t,[DeadlineDelayReason]\r\n\t\t\t\t\t\t,[IsPriceChanged]\r\n\t\t\t\t\t\t,[IsDeadlineChanged]\r\n\t\t\t\t\t\t,[IsBasisCostChanged]\r\n\t\t\t\t\t\t,[IsCostChanged]\r\n\t\t\t\t\t\t,[IsUnitPriceChanged]\r\n\t\t\t\t\t\t,[IsUnknownChanged]\r\n\t\t\t\t\t\t,[AdditionalOrderNr]\r\n\t\t\t\t\t\t,[AdditionalOrderDate]\r\n\t\t\t\t\t\t,[Created]\r\n\t\t\t\t\t\t,[Modified]\r\n\t\t\t\t\t\t,[IsDeleted]\r\n\t\t\t\t\tfrom AdditionNs8407");

                Execute.Sql("INSERT INTO [AdditionNs]\r\n\t\t\t\t\t\t([Id]\r\n\t\t\t\t\t\t,[ReasonTextId]\r\n\t\t\t\t\t\t,[ProgressConsequenceTextId]\r\n\t\t\t\t\t\t,[CompensationConsequenceTextId]\r\n\t\t\t\t\t\t,[AdditionReason]\r\n\t\t\t\t\t\t,[AdditionPriceChange]\r\n\t\t\t\t\t\t,[AdditionCostSpecification]\r\n\t\t\t\t\t\t,[AdditionCostBasis]\r\n\t\t\t\t\t\t,[AnswerDeadlineDate]\r\n\t\t\t\t\t\t,[DeadlineDelayReason]\r\n\t\t\t\t\t\t,[IsPriceChanged]\r\n\t\t\t\t\t\t,[IsDeadlineChanged]\r\n\t\t\t\t\t\t,[IsBasisCostChanged]\r\n\t\t\t\t\t\t,[IsCostChanged]\r\n\t\t\t\t\t\t,[IsUnitPriceChanged]\r\n\t\t\t\t\t\t,[IsUnknownChanged]\r\n\t\t\t\t\t\t,[AdditionalOrderNr]\r\n\t\t\t\t\t\t,[AdditionalOrderDate]\r\n\t\t\t\t\t\t,[Created]\r\n\t\t\t\t\t\t,[Modified]\r\n\t\t\t\t\t\t,[IsDeleted])\r\n\t\t\t\t\tselect [Id]\r\n\t\t\t\t\t\t,[ReasonTextId]\r\n\t\t\t\t\t\t,[ProgressConsequenceTextId]\r\n\t\t\t\t\t\t,[CompensationConsequenceTextId]\r\n\t\t\t\t\t\t,[AdditionReason]\r\n\t\t\t\t\t\t,[AdditionPriceChange]\r\n\t\t\t\t\t\t,[AdditionCostSpecification]\r\n\t\t\t\t\t\t,[AdditionCostBasis]\r\n\t\t\t\t\t\t,[AnswerDeadlineDate]\r\n\t\t\t\t\t\t,[DeadlineDelayReason]\r\n\t\t\t\t\t\t,[IsPriceChanged]\r\n\t\t\t\t\t\t,[IsDeadlineChanged]\r\n\t\t\t\t\t\t,[IsBasisCostChanged]\r\n\t\t\t\t\t\t,[IsCostChanged]\r\n\t\t\t\t\t\t,[IsUnitPriceChanged]\r\n\t\t\t\t\t\t,[IsUnknownChanged]\r\n\t\t\t\t\t\t,[AdditionalOrderNr]\r\n\t\t\t\t\t\t,[AdditionalOrderDate]\r\n\t\t\t\t\t\t,[Created]\r\n\t\t\t\t\t\t,[Modified]\r\n\t\t\t\t\t\t,[IsDeleted]\r\n\t\t\t\t\tfrom AdditionNs8415");

                // Each update overwrites AdditionNsId only where its own column is set. A row set
                // in several columns ends with the value from the last matching update, the 8415
                // one if present. Rows that only used 8405 keep the value carried over by the
                // rename.
                Execute.Sql("UPDATE [Addition] SET AdditionNsId = AdditionNs8406Id WHERE AdditionNs8406Id IS NOT NULL");
                Execute.Sql("UPDATE [Addition] SET AdditionNsId = AdditionNs8407Id WHERE AdditionNs8407Id IS NOT NULL");
                Execute.Sql("UPDATE [Addition] SET AdditionNsId = AdditionNs8415Id WHERE AdditionNs8415Id IS NOT NULL");

                // The foreign keys must be dropped before their columns, and the columns before
                // the tables, because each table stays referenced until then.
                Delete.ForeignKey("FK_Addition_AdditionNS8406ID_AdditionNS8406_ID").OnTable("Addition");
                Delete.ForeignKey("FK_Addition_AdditionNS8407ID_AdditionNS8407_ID").OnTable("Addition");
                Delete.ForeignKey("FK_Addition_AdditionNS8415ID_AdditionNS8415_ID").OnTable("Addition");
                Delete.Column("AdditionNs8406Id").FromTable("Addition");
                Delete.Column("AdditionNs8407Id").FromTable("Addition");
                Delete.Column("AdditionNs8415Id").FromTable("Addition");

                // All rows from these tables now live in AdditionNs, so the tables can be removed.
                Delete.Table("AdditionNs8406");
                Delete.Table("AdditionNs8407");
                Delete.Table("AdditionNs8415");
            }
        }

        public override void Down()
        {
        }
    }
}
