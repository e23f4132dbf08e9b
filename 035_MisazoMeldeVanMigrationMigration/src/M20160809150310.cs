/*
 * Adds a new table for one contract type, links it to picture, text, dimension and user tables,
 * hangs it off Addition through a nullable reference, and seeds lookup rows for that type. All of
 * Up sits behind one existence check on the new table, so a database that already has it gets no
 * columns, keys or rows, and the seed inserts cannot run twice. The steps run in order: the table
 * first, then the keys pointing out of it, then the column and key on Addition pointing into it.
 */
using System.Data;

using FluentMigrator;
using FluentMigrator.SqlServer;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// FluentMigrator orders migrations by this number, so this one runs before 20160809150311 and
    /// is recorded under it once applied.
    /// </summary>
    [Migration(20160809150310)]
    public class M20160809150310 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // The check looks only at the table name, so when the table is present none of the
            // steps below run, whatever its columns.
            if (!Schema.Table("AdditionNS8406").Exists())
            {
                // Only ID and the four Is...Changed flags must be supplied on insert; IsDeleted,
                // Created, Modified and ModifiedBy have defaults, and every other column may stay
                // null.
                Create.Table("AdditionNS8406")
                .WithColumn("ID").AsGuid().PrimaryKey()
                .WithColumn("ProgressConsequencePictureID").AsGuid().Nullable()
                .WithColumn("CompensationConsequencePictureID").AsGuid().Nullable()
                .WithColumn("ReasonTextID").AsGuid().Nullable()
                .WithColumn("ProgressConsequenceTextID").AsGuid().Nullable()
                .WithColumn("CompensationConsequenceTextID").AsGuid().Nullable()
                .WithColumn("DimAdditionReasonID").AsString(25).Nullable()
                .WithColumn("DimAdditionPriceChangeID").AsString(25).Nullable()
                .WithColumn("DimAdditionCostSpecificationID").AsString(25).Nullable()
                .WithColumn("DimAdditionCostBasisID").AsString(25).Nullable()
                .WithColumn("AnswerDeadlineDate").AsDateTime().Nullable()
                .WithColumn("DeadlineDelayReason").AsString(int.MaxValue).Nullable()
                .WithColumn("IsPriceChanged").AsBoolean().NotNullable()
                .WithColumn("IsDeadlineChanged").AsBoolean().NotNullable()
                .WithColumn("IsUnitPriceChanged").AsBoolean().NotNullable()
                .WithColumn("IsUnknownChanged").AsBoolean().NotNullable()
                .WithColumn("AdditionalOrderNr").AsString(100).Nullable()
                .WithColumn("AdditionalOrderDate").AsDateTime().Nullable()
                .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                .WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                .WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                .WithColumn("ModifiedBy").AsGuid().Nullable();

                // Rule.None, from System.Data, means a delete or update of a referenced row takes
                // no action here, so the database refuses that change while rows still point at
                // it.
                Create.ForeignKey().FromTable("AdditionNS8406").ForeignColumn("ProgressConsequencePictureID").ToTable("Picture").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8406").ForeignColumn("CompensationConsequencePictureID").ToTable("Picture").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);

                Create.ForeignKey().FromTable("AdditionNS8406").ForeignColumn("ReasonTextID").ToTable("Text").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8406").ForeignColumn("ProgressConsequenceTextID").ToTable("Text").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8406").ForeignColumn("CompensationConsequenceTextID").ToTable("Text").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);

                Create.ForeignKey().FromTable("AdditionNS8406").ForeignColumn("DimAdditionReasonID").ToTable("DimAdditionReason").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8406").ForeignColumn("DimAdditionPriceChangeID").ToTable("DimAdditionPriceChange").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8406").ForeignColumn("DimAdditionCostSpecificationID").ToTable("DimAdditionCostSpecification").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8406").ForeignColumn("DimAdditionCostBasisID").ToTable("DimAdditionCostBasis").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);

                Create.ForeignKey().FromTable("AdditionNS8406").ForeignColumn("ModifiedBy").ToTable("User").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);

                // A row inserted without ModifiedBy takes the session's CONTEXT_INFO value, which
                // is null when the session set none; the ModifiedBy key above then requires any
                // non-null value to match a User ID.
                this.Execute.Sql("ALTER TABLE [AdditionNS8406] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];");

                // The reference runs from Addition to the new table and is nullable, so existing
                // Addition rows stay valid without a value.
                Create.Column("AdditionNS8406ID").OnTable("Addition").AsGuid().Nullable();
                Create.ForeignKey().FromTable("Addition").ForeignColumn("AdditionNS8406ID").ToTable("AdditionNS8406").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);


                // Seed rows use fixed string IDs that the Dim...ID columns can reference;
                // DimAdditionReason and DimAdditionCostBasis both get DEVIATION_NS8406, allowed
                // because each table keys separately, and DimAdditionCostSpecification gets none
                // here.
                Insert.IntoTable("DimContractType").Row(new { ID = "NS8406", Name = "NS8406", IsDeleted = false });
                Insert.IntoTable("DimAdditionReason").Row(new { ID = "DEVIATION_NS8406", Name = "Contract deviation notice" });
                Insert.IntoTable("DimAdditionReason").Row(new { ID = "DELAY_NS8406", Name = "Delay or failure in delivery" });
                Insert.IntoTable("DimAdditionPriceChange").Row(new { ID = "NEGOTIATION_NS8406", Name = "Based on negotiated prices per unit" });
                Insert.IntoTable("DimAdditionPriceChange").Row(new { ID = "REALCOST_NS8406", Name = "Based on used hours and materials" });
                Insert.IntoTable("DimAdditionPriceChange").Row(new { ID = "MIXED_NS8406", Name = "Based partly on negotiated prices per unit and partly on used hours and materials" });
                Insert.IntoTable("DimAdditionCostBasis").Row(new { ID = "DEVIATION_NS8406", Name = "Contract deviaton notice" });
                Insert.IntoTable("DimAdditionCostBasis").Row(new { ID = "NEWORDER_NS8406", Name = "Additional work ordered" });
            }
        }

        public override void Down()
        {
        }
    }
}
