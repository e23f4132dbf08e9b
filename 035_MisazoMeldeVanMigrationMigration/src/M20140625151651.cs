/*
 * Moves the detail fields of each Addition off the Addition table into four new per-contract-type
 * tables: AdditionRegular, AdditionNS8405, AdditionNS8415 and AdditionNS8407. Each new table links
 * back to its Addition through AdditionID. Up first widens the lookup-table keys and the matching
 * Addition columns to 25-character strings and re-links them. It then creates the new tables,
 * seeds contract-type and per-type lookup codes, and rewrites the old shared codes on Addition.
 * Next it copies REGULAR and NS8405 rows into their tables and finally drops the moved columns and
 * their constraints from Addition. Existence checks and IF guards in the SQL let it run against
 * databases in different partial states.
 */
using FluentMigrator;
using System;
using System.Linq;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// FluentMigrator stores this number in its version table once Up succeeds and runs migrations
    /// in ascending number order. So this migration runs only after every lower-numbered one and is
    /// skipped on a database that already lists this number.
    /// </summary>
    [Migration(20140625151651)]
    public class M20140625151651 : FluentMigrator.Migration
    {
        /// <summary>
        /// The Schema existence checks query the database while this method builds its list of
        /// expressions, before any queued statement runs. Every check therefore sees the schema as
        /// it was before this migration started. The queued Alter, Create and Execute statements
        /// then run in the order they are written, which is why copies placed above the column
        /// drops still read the old columns.
        /// </summary>
        public override void Up()
        {
            // The whole block, including the constraint drop, is skipped when the lookup table or
            // its ID column is missing. The key is widened to a 25-character string because every
            // column that references it is declared with that length. SQL Server requires a
            // foreign key column to match the referenced column's type and length.
            if (Schema.Table("DimPriceType").Exists() && Schema.Table("DimPriceType").Column("ID").Exists())
            {
                // SQL Server refuses to alter a column that an existing foreign key depends on, so
                // the old constraint from Addition is dropped first. OBJECT_ID with type 'F'
                // returns NULL when no such foreign key exists, so on a database that never had it
                // the drop does nothing.
                Execute.Sql("IF (OBJECT_ID('FK_Addition_DimPriceType', 'F') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT FK_Addition_DimPriceType END");
                // Any existing ID value that does not fit in 25 characters makes this conversion
                // fail, and the migration stops here.
                Alter.Table("DimPriceType").AlterColumn("ID").AsString(25).PrimaryKey();
            }

            // This is guarded separately from the lookup table, so a database whose Addition lacks
            // this column still gets the key widened above.
            if (Schema.Table("Addition").Exists() && Schema.Table("Addition").Column("DimPriceTypeID").Exists())
            {
                // The column gets the same 25-character length as DimPriceType.ID so the foreign
                // key below can be created. Keeping it nullable leaves rows without a price type
                // valid.
                Alter.Table("Addition").AlterColumn("DimPriceTypeID").AsString(25).Nullable();
                // No name is given, so FluentMigrator generates
                // FK_Addition_DimPriceTypeID_DimPriceType_ID, which the cleanup at the end of Up
                // drops again before removing this column. Rule.None means deleting or rekeying a
                // referenced lookup row is rejected, not cascaded.
                Create.ForeignKey().FromTable("Addition").ForeignColumn("DimPriceTypeID").ToTable("DimPriceType").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
            }

            // The same widen-and-relink sequence, here for the addition reason lookup.
            if (Schema.Table("DimAdditionReason").Exists() && Schema.Table("DimAdditionReason").Column("ID").Exists())
            {                
                Execute.Sql("IF (OBJECT_ID('FK_Addition_DimAdditionReason', 'F') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT FK_Addition_DimAdditionReason END");
                // Both the older hand-named constraint and the FluentMigrator-generated name are
                // dropped. The alter below then succeeds whichever of the two the database
                // currently has.
                Execute.Sql("IF (OBJECT_ID('FK_Addition_DimAdditionReasonID_DimAdditionReason_ID', 'F') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT FK_Addition_DimAdditionReasonID_DimAdditionReason_ID END");
                Alter.Table("DimAdditionReason").AlterColumn("ID").AsString(25).PrimaryKey();
            }

            if (Schema.Table("Addition").Exists() && Schema.Table("Addition").Column("DimAdditionReasonID").Exists())
            {
                Alter.Table("Addition").AlterColumn("DimAdditionReasonID").AsString(25).Nullable();
                // This is created under the generated name
                // FK_Addition_DimAdditionReasonID_DimAdditionReason_ID. While it exists, a reason
                // row cannot be deleted while any Addition still holds its code.
                Create.ForeignKey().FromTable("Addition").ForeignColumn("DimAdditionReasonID").ToTable("DimAdditionReason").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
            }

            // The same sequence for the price-change lookup. Its old codes are later split into
            // per-contract-type codes that must fit the 25 characters set here.
            if (Schema.Table("DimAdditionPriceChange").Exists() && Schema.Table("DimAdditionPriceChange").Column("ID").Exists())
            {
                Execute.Sql("IF (OBJECT_ID('FK_Addition_DimAdditionPriceChange', 'F') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT FK_Addition_DimAdditionPriceChange END");
                Execute.Sql("IF (OBJECT_ID('FK_Addition_DimAdditionPriceChangeID_DimAdditionPriceChange_ID', 'F') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT FK_Addition_DimAdditionPriceChangeID_DimAdditionPriceChange_ID END");
                Alter.Table("DimAdditionPriceChange").AlterColumn("ID").AsString(25).PrimaryKey();
            }

            if (Schema.Table("Addition").Exists() && Schema.Table("Addition").Column("DimAdditionPriceChangeID").Exists())
            {
                Alter.Table("Addition").AlterColumn("DimAdditionPriceChangeID").AsString(25).Nullable();
                // The generated name is
                // FK_Addition_DimAdditionPriceChangeID_DimAdditionPriceChange_ID, the name the
                // column cleanup at the end of Up looks for.
                Create.ForeignKey().FromTable("Addition").ForeignColumn("DimAdditionPriceChangeID").ToTable("DimAdditionPriceChange").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
            }

            // The same sequence for the cost specification lookup. No codes for it are seeded or
            // rewritten below; only its key width and its link from Addition change.
            if (Schema.Table("DimAdditionCostSpecification").Exists() && Schema.Table("DimAdditionCostSpecification").Column("ID").Exists())
            {
                Execute.Sql("IF (OBJECT_ID('FK_Addition_DimAdditionCostSpecification', 'F') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT FK_Addition_DimAdditionCostSpecification END");
                Execute.Sql("IF (OBJECT_ID('FK_Addition_DimAdditionCostSpecificationID_DimAdditionCostSpecification_ID', 'F') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT FK_Addition_DimAdditionCostSpecificationID_DimAdditionCostSpecification_ID END");
                Alter.Table("DimAdditionCostSpecification").AlterColumn("ID").AsString(25).PrimaryKey();
            }

            if (Schema.Table("Addition").Exists() && Schema.Table("Addition").Column("DimAdditionCostSpecificationID").Exists())
            {
                Alter.Table("Addition").AlterColumn("DimAdditionCostSpecificationID").AsString(25).Nullable();
                // The generated name,
                // FK_Addition_DimAdditionCostSpecificationID_DimAdditionCostSpecification_ID, is
                // the one dropped before this column is removed at the end of Up.
                Create.ForeignKey().FromTable("Addition").ForeignColumn("DimAdditionCostSpecificationID").ToTable("DimAdditionCostSpecification").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
            }

            // The same sequence for the cost basis lookup, whose generic DEVIATION and NEWORDER
            // codes are split per contract type further down.
            if (Schema.Table("DimAdditionCostBasis").Exists() && Schema.Table("DimAdditionCostBasis").Column("ID").Exists())
            {
                Execute.Sql("IF (OBJECT_ID('FK_Addition_DimAdditionCostBasis', 'F') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT FK_Addition_DimAdditionCostBasis END");
                Execute.Sql("IF (OBJECT_ID('FK_Addition_DimAdditionCostBasisID_DimAdditionCostBasis_ID', 'F') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT FK_Addition_DimAdditionCostBasisID_DimAdditionCostBasis_ID END");
                Alter.Table("DimAdditionCostBasis").AlterColumn("ID").AsString(25).PrimaryKey();
            }

            if (Schema.Table("Addition").Exists() && Schema.Table("Addition").Column("DimAdditionCostBasisID").Exists())
            {
                Alter.Table("Addition").AlterColumn("DimAdditionCostBasisID").AsString(25).Nullable();
                // This is recreated under the generated name so the final cleanup can find and
                // drop it before removing the column.
                Create.ForeignKey().FromTable("Addition").ForeignColumn("DimAdditionCostBasisID").ToTable("DimAdditionCostBasis").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
            }

            // Clean up of some legacy data
            Execute.Sql("update Addition set ModifiedBy = null where ModifiedBy not in (select id from [user])");

            // The table is created only if absent, as judged before anything in this migration
            // runs. ModifiedBy values on Addition that match no user were set to null just above.
            // That way rows copied into this table from Addition satisfy its foreign key to User.
            if (!Schema.Table("AdditionRegular").Exists())
            {
                // ID is a GUID key that the copy step fills with NEWID(). AdditionID is required
                // and points back to the source Addition. IsDeleted defaults to false, and
                // RowVersion is a SQL Server timestamp that the server fills on every insert and
                // update. That is why the copy statements leave both out.
                Create.Table("AdditionRegular")
                    .WithColumn("ID").AsGuid().PrimaryKey()
                    .WithColumn("AdditionID").AsGuid().NotNullable()
                    .WithColumn("Notes").AsString(int.MaxValue).Nullable()
                    .WithColumn("DimPriceTypeID").AsString(25).Nullable()
                    .WithColumn("OfferActualPeriod").AsString(50).Nullable()
                    .WithColumn("Reference").AsString(300).Nullable()
                    .WithColumn("DescriptionPictureID").AsGuid().Nullable()
                    .WithColumn("ConsequencePictureID").AsGuid().Nullable()
                    .WithColumn("ReasonPictureID").AsGuid().Nullable()
                    .WithColumn("DescriptionTextID").AsGuid().Nullable()
                    .WithColumn("ReasonTextID").AsGuid().Nullable()
                    .WithColumn("ConsequenceTextID").AsGuid().Nullable()
                    .WithColumn("Comments").AsString(int.MaxValue).Nullable()
                    .WithColumn("ContractStandardID").AsGuid().Nullable()
                    .WithColumn("Modified").AsDateTime().Nullable()
                    .WithColumn("Created").AsDateTime().Nullable()
                    .WithColumn("ModifiedBy").AsGuid().Nullable()
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();

                // Every link here uses Rule.None, so an Addition, picture, text, lookup, contract
                // standard or user row cannot be deleted while a detail row still points to it.
                // Nothing cascades.
                Create.ForeignKey().FromTable("AdditionRegular").ForeignColumn("AdditionID").ToTable("Addition").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                // The 25-character DimPriceTypeID matches the widened DimPriceType.ID. A different
                // length would make SQL Server reject this constraint.
                Create.ForeignKey().FromTable("AdditionRegular").ForeignColumn("DimPriceTypeID").ToTable("DimPriceType").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                // Three separate picture columns reference the same Picture table. Each gets its
                // own constraint, and the generated names differ because the column name is part
                // of each name.
                Create.ForeignKey().FromTable("AdditionRegular").ForeignColumn("DescriptionPictureID").ToTable("Picture").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionRegular").ForeignColumn("ConsequencePictureID").ToTable("Picture").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionRegular").ForeignColumn("ReasonPictureID").ToTable("Picture").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionRegular").ForeignColumn("DescriptionTextID").ToTable("Text").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionRegular").ForeignColumn("ReasonTextID").ToTable("Text").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionRegular").ForeignColumn("ConsequenceTextID").ToTable("Text").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionRegular").ForeignColumn("ContractStandardID").ToTable("ContractStandard").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                // USER is a reserved word in T-SQL, which is why raw SQL in this migration writes
                // [user]. The FluentMigrator SQL Server generator brackets identifiers itself
                // here.
                Create.ForeignKey().FromTable("AdditionRegular").ForeignColumn("ModifiedBy").ToTable("User").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
            }

            // Unlike AdditionRegular, this table has no price type, reason picture, comments or
            // contract standard columns. It splits consequences into progress and compensation
            // picture/text pairs and carries the four lookup codes, six change flags, and order
            // and deadline fields.
            if (!Schema.Table("AdditionNS8405").Exists())
            {
                // The six Is...Changed flags are non-null with a false default, so an insert that
                // omits a flag stores false for it.
                Create.Table("AdditionNS8405")
                    .WithColumn("ID").AsGuid().PrimaryKey()
                    .WithColumn("AdditionID").AsGuid().NotNullable()
                    .WithColumn("Notes").AsString(int.MaxValue).Nullable()
                    .WithColumn("DescriptionPictureID").AsGuid().Nullable()
                    .WithColumn("ProgressConsequencePictureID").AsGuid().Nullable()
                    .WithColumn("CompensationConsequencePictureID").AsGuid().Nullable()
                    .WithColumn("DescriptionTextID").AsGuid().Nullable()
                    .WithColumn("ReasonTextID").AsGuid().Nullable()
                    .WithColumn("ProgressConsequenceTextID").AsGuid().Nullable()
                    .WithColumn("CompensationConsequenceTextID").AsGuid().Nullable()
                    .WithColumn("DimAdditionReasonID").AsString(25).Nullable()
                    .WithColumn("DimAdditionPriceChangeID").AsString(25).Nullable()
                    .WithColumn("DimAdditionCostSpecificationID").AsString(25).Nullable()
                    .WithColumn("DimAdditionCostBasisID").AsString(25).Nullable()
                    .WithColumn("Reference").AsString(300).Nullable()
                    .WithColumn("AnswerDeadlineDate").AsDateTime().Nullable()
                    .WithColumn("DeadlineDelayReason").AsString(int.MaxValue).Nullable() // NOT USED BUT PRESERVED
                    .WithColumn("OfferActualPeriod").AsString(50).Nullable()
                    .WithColumn("IsPriceChanged").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("IsDeadlineChanged").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("IsBasisCostChanged").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("IsCostChanged").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("IsUnitPriceChanged").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("IsUnknownChanged").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("Pages").AsInt32().Nullable()
                    .WithColumn("AdditionalOrderNr").AsString(50).Nullable()
                    .WithColumn("AdditionalOrderDate").AsDateTime().Nullable()
                    .WithColumn("Modified").AsDateTime().Nullable()
                    .WithColumn("Created").AsDateTime().Nullable()
                    .WithColumn("ModifiedBy").AsGuid().Nullable()
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();

                // The same Rule.None policy as AdditionRegular applies to every reference column.
                Create.ForeignKey().FromTable("AdditionNS8405").ForeignColumn("AdditionID").ToTable("Addition").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8405").ForeignColumn("DescriptionPictureID").ToTable("Picture").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8405").ForeignColumn("ProgressConsequencePictureID").ToTable("Picture").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8405").ForeignColumn("CompensationConsequencePictureID").ToTable("Picture").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8405").ForeignColumn("DescriptionTextID").ToTable("Text").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8405").ForeignColumn("ReasonTextID").ToTable("Text").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8405").ForeignColumn("ProgressConsequenceTextID").ToTable("Text").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8405").ForeignColumn("CompensationConsequenceTextID").ToTable("Text").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                // The four lookup columns are 25-character strings to match the lookup keys
                // widened at the top of Up. SQL Server rejects a foreign key whose column length
                // differs from the referenced key.
                Create.ForeignKey().FromTable("AdditionNS8405").ForeignColumn("DimAdditionReasonID").ToTable("DimAdditionReason").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8405").ForeignColumn("DimAdditionPriceChangeID").ToTable("DimAdditionPriceChange").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8405").ForeignColumn("DimAdditionCostSpecificationID").ToTable("DimAdditionCostSpecification").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8405").ForeignColumn("DimAdditionCostBasisID").ToTable("DimAdditionCostBasis").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8405").ForeignColumn("ModifiedBy").ToTable("User").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
            }

            // The column set matches AdditionNS8405 and only the column order differs. This
            // migration copies no rows into this table, so it starts empty.
            if (!Schema.Table("AdditionNS8415").Exists())
            {
                Create.Table("AdditionNS8415")
                    .WithColumn("ID").AsGuid().PrimaryKey()
                    .WithColumn("AdditionID").AsGuid().NotNullable()
                    .WithColumn("Notes").AsString(int.MaxValue).Nullable()
                    .WithColumn("DescriptionPictureID").AsGuid().Nullable()
                    .WithColumn("ProgressConsequencePictureID").AsGuid().Nullable()
                    .WithColumn("CompensationConsequencePictureID").AsGuid().Nullable()
                    .WithColumn("DescriptionTextID").AsGuid().Nullable()
                    .WithColumn("ReasonTextID").AsGuid().Nullable()
                    .WithColumn("ProgressConsequenceTextID").AsGuid().Nullable()
                    .WithColumn("CompensationConsequenceTextID").AsGuid().Nullable()
                    .WithColumn("DimAdditionReasonID").AsString(25).Nullable()
                    .WithColumn("DimAdditionPriceChangeID").AsString(25).Nullable()
                    .WithColumn("DimAdditionCostSpecificationID").AsString(25).Nullable()
                    .WithColumn("DimAdditionCostBasisID").AsString(25).Nullable()
                    .WithColumn("AnswerDeadlineDate").AsDateTime().Nullable()
                    .WithColumn("DeadlineDelayReason").AsString(int.MaxValue).Nullable() // NOT USED BUT PRESERVED
                    .WithColumn("OfferActualPeriod").AsString(50).Nullable()
                    .WithColumn("IsPriceChanged").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("IsDeadlineChanged").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("IsBasisCostChanged").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("IsCostChanged").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("IsUnitPriceChanged").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("IsUnknownChanged").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("Pages").AsInt32().Nullable()
                    .WithColumn("AdditionalOrderNr").AsString(50).Nullable()
                    .WithColumn("AdditionalOrderDate").AsDateTime().Nullable()
                    .WithColumn("Reference").AsString(300).Nullable()
                    .WithColumn("Modified").AsDateTime().Nullable()
                    .WithColumn("Created").AsDateTime().Nullable()
                    .WithColumn("ModifiedBy").AsGuid().Nullable()
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();

                // There is one constraint per reference column, mirroring AdditionNS8405.
                Create.ForeignKey().FromTable("AdditionNS8415").ForeignColumn("AdditionID").ToTable("Addition").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8415").ForeignColumn("DescriptionPictureID").ToTable("Picture").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8415").ForeignColumn("ProgressConsequencePictureID").ToTable("Picture").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8415").ForeignColumn("CompensationConsequencePictureID").ToTable("Picture").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8415").ForeignColumn("DescriptionTextID").ToTable("Text").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8415").ForeignColumn("ReasonTextID").ToTable("Text").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8415").ForeignColumn("ProgressConsequenceTextID").ToTable("Text").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8415").ForeignColumn("CompensationConsequenceTextID").ToTable("Text").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8415").ForeignColumn("DimAdditionReasonID").ToTable("DimAdditionReason").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8415").ForeignColumn("DimAdditionPriceChangeID").ToTable("DimAdditionPriceChange").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8415").ForeignColumn("DimAdditionCostSpecificationID").ToTable("DimAdditionCostSpecification").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8415").ForeignColumn("DimAdditionCostBasisID").ToTable("DimAdditionCostBasis").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8415").ForeignColumn("ModifiedBy").ToTable("User").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
            }

            // A third table with the same column set, for NS8407. It also starts empty because no
            // Addition rows are copied into it.
            if (!Schema.Table("AdditionNS8407").Exists())
            {
                Create.Table("AdditionNS8407")
                    .WithColumn("ID").AsGuid().PrimaryKey()
                    .WithColumn("AdditionID").AsGuid().NotNullable()
                    .WithColumn("Notes").AsString(int.MaxValue).Nullable()
                    .WithColumn("DescriptionPictureID").AsGuid().Nullable()
                    .WithColumn("ProgressConsequencePictureID").AsGuid().Nullable()
                    .WithColumn("CompensationConsequencePictureID").AsGuid().Nullable()
                    .WithColumn("DescriptionTextID").AsGuid().Nullable()
                    .WithColumn("ReasonTextID").AsGuid().Nullable()
                    .WithColumn("ProgressConsequenceTextID").AsGuid().Nullable()
                    .WithColumn("CompensationConsequenceTextID").AsGuid().Nullable()
                    .WithColumn("DimAdditionReasonID").AsString(25).Nullable()
                    .WithColumn("DimAdditionPriceChangeID").AsString(25).Nullable()
                    .WithColumn("DimAdditionCostSpecificationID").AsString(25).Nullable()
                    .WithColumn("DimAdditionCostBasisID").AsString(25).Nullable()
                    .WithColumn("AnswerDeadlineDate").AsDateTime().Nullable()
                    .WithColumn("DeadlineDelayReason").AsString(int.MaxValue).Nullable() // NOT USED BUT PRESERVED
                    .WithColumn("OfferActualPeriod").AsString(50).Nullable()
                    .WithColumn("IsPriceChanged").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("IsDeadlineChanged").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("IsBasisCostChanged").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("IsCostChanged").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("IsUnitPriceChanged").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("IsUnknownChanged").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("Pages").AsInt32().Nullable()
                    .WithColumn("AdditionalOrderNr").AsString(50).Nullable()
                    .WithColumn("AdditionalOrderDate").AsDateTime().Nullable()
                    .WithColumn("Reference").AsString(300).Nullable()
                    .WithColumn("Modified").AsDateTime().Nullable()
                    .WithColumn("Created").AsDateTime().Nullable()
                    .WithColumn("ModifiedBy").AsGuid().Nullable()
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();

                Create.ForeignKey().FromTable("AdditionNS8407").ForeignColumn("AdditionID").ToTable("Addition").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8407").ForeignColumn("DescriptionPictureID").ToTable("Picture").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8407").ForeignColumn("ProgressConsequencePictureID").ToTable("Picture").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8407").ForeignColumn("CompensationConsequencePictureID").ToTable("Picture").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8407").ForeignColumn("DescriptionTextID").ToTable("Text").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8407").ForeignColumn("ReasonTextID").ToTable("Text").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8407").ForeignColumn("ProgressConsequenceTextID").ToTable("Text").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8407").ForeignColumn("CompensationConsequenceTextID").ToTable("Text").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8407").ForeignColumn("DimAdditionReasonID").ToTable("DimAdditionReason").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8407").ForeignColumn("DimAdditionPriceChangeID").ToTable("DimAdditionPriceChange").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8407").ForeignColumn("DimAdditionCostSpecificationID").ToTable("DimAdditionCostSpecification").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8407").ForeignColumn("DimAdditionCostBasisID").ToTable("DimAdditionCostBasis").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
                Create.ForeignKey().FromTable("AdditionNS8407").ForeignColumn("ModifiedBy").ToTable("User").PrimaryColumn("ID").OnDeleteOrUpdate(System.Data.Rule.None);
            }

            // mi632
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimContractType WHERE ID='REGULAR') INSERT INTO DimContractType (ID, [Name]) VALUES('REGULAR', 'Regular')");
            // Each seed insert is wrapped in IF NOT EXISTS, so rerunning it, or running it where
            // the code already exists, adds no duplicate key. The codes must exist before Addition
            // and Project rows are pointed at REGULAR below.
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimContractType WHERE ID='NS8405') INSERT INTO DimContractType (ID, [Name]) VALUES('NS8405', 'NS8405')");
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimContractType WHERE ID='NS8415') INSERT INTO DimContractType (ID, [Name]) VALUES('NS8415', 'NS8415')");
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimContractType WHERE ID='NS8407') INSERT INTO DimContractType (ID, [Name]) VALUES('NS8407', 'NS8407')");
            // Rows typed OTHER, and rows with no type at all, become REGULAR. For example, an
            // Addition whose DimContractTypeID is NULL now reads REGULAR and is copied into
            // AdditionRegular later.
            Execute.Sql("update Addition set DimContractTypeID='REGULAR' where DimContractTypeID='OTHER' or DimContractTypeID is null");
            // Project gets the same remapping, so no Project row still holds OTHER when that code
            // is deleted.
            Execute.Sql("update Project set DimContractTypeID='REGULAR' where DimContractTypeID='OTHER' or DimContractTypeID is null");
            // This runs only after both tables have been repointed. If a foreign key references
            // DimContractType, deleting first would fail while rows still held OTHER.
            Execute.Sql("delete DimContractType where ID='OTHER'");

            // The column is added only when missing. Because the check happens before anything
            // runs, the update below is queued only together with the add, and an existing
            // IsActive column keeps whatever values it already holds.
            if (Schema.Table("DimContractType").Exists() && !Schema.Table("DimContractType").Column("IsActive").Exists())
            {
                Alter.Table("DimContractType").AddColumn("IsActive").AsBoolean().NotNullable().WithDefaultValue("false");
                // After the add, every contract type starts inactive. Only REGULAR and NS8405 are
                // switched on, so NS8415 and NS8407 exist as codes but stay inactive.
                Execute.Sql("update DimContractType set IsActive='true' where ID='REGULAR' or ID='NS8405'");
            }

            // miHalfRemedy
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimAdditionReason WHERE ID='DEVIATION_NS8405') INSERT INTO DimAdditionReason (ID, [Name]) VALUES('DEVIATION_NS8405', 'Delay or failure in delivery')");
            // Reason codes are seeded once per contract type by adding the type as a suffix, so
            // each detail table can use its own set. DEVIATION_NS8405, the first of them, is 16
            // characters, within the 25 allowed.
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimAdditionReason WHERE ID='DEVIATION_NS8415') INSERT INTO DimAdditionReason (ID, [Name]) VALUES('DEVIATION_NS8415', 'Delay or failure in delivery')");
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimAdditionReason WHERE ID='DEVIATION_NS8407') INSERT INTO DimAdditionReason (ID, [Name]) VALUES('DEVIATION_NS8407', 'Delay or failure in delivery')");
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimAdditionReason WHERE ID='DELAY_NS8405') INSERT INTO DimAdditionReason (ID, [Name]) VALUES('DELAY_NS8405', 'Contract deviation notice')");
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimAdditionReason WHERE ID='DELAY_NS8415') INSERT INTO DimAdditionReason (ID, [Name]) VALUES('DELAY_NS8415', 'Contract deviation notice')");
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimAdditionReason WHERE ID='DELAY_NS8407') INSERT INTO DimAdditionReason (ID, [Name]) VALUES('DELAY_NS8407', 'Contract deviation notice')");
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimAdditionReason WHERE ID='WARNING1_NS8407') INSERT INTO DimAdditionReason (ID, [Name]) VALUES('WARNING1_NS8407', 'Received materials do not meet the requirements of the contract')");
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimAdditionReason WHERE ID='WARNING2_NS8407') INSERT INTO DimAdditionReason (ID, [Name]) VALUES('WARNING2_NS8407', 'Provided engineering, materials are unsuitable')");

            // The old shared codes are rewritten before they are deleted. This happens only when
            // Addition had this column at the start of the migration.
            if (Schema.Table("Addition").Exists() && Schema.Table("Addition").Column("DimAdditionReasonID").Exists())
            {
                // Only NS8405 additions are remapped. A row with reason DEVIATION and type NS8405
                // ends up with DEVIATION_NS8405, which the NS8405 copy below then carries into
                // AdditionNS8405.
                Execute.Sql("update Addition set DimAdditionReasonID='DEVIATION_NS8405' where DimAdditionReasonID='DEVIATION' and DimContractTypeID='NS8405' ");
                Execute.Sql("update Addition set DimAdditionReasonID='DELAY_NS8405' where DimAdditionReasonID='DELAY' and  DimContractTypeID='NS8405' ");
                // REGULAR additions have a DEVIATION reason cleared to null, not remapped, since
                // no REGULAR-suffixed reason is seeded.
                Execute.Sql("update Addition set DimAdditionReasonID=null where DimAdditionReasonID='DEVIATION' and  DimContractTypeID='REGULAR' ");
                // The generic DELAY and DEVIATION rows are removed after the rewrites. The foreign
                // key recreated at the top of Up rejects this delete while any Addition row still
                // holds either code.
                Execute.Sql("delete DimAdditionReason where ID='DELAY'");
                Execute.Sql("delete DimAdditionReason where ID='DEVIATION'");
            }

            // miHalfRemedy
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimAdditionPriceChange WHERE ID='NEGOTIATION_NS8405') INSERT INTO DimAdditionPriceChange (ID, [Name]) VALUES('NEGOTIATION_NS8405', 'Based on negotiated prices per unit')");
            // Price-change codes are seeded per type in the same way. NEGOTIATION_NS8405, at 18
            // characters, is the longest and still fits in 25. OFFER gets only an NS8405 variant,
            // so it is the one code not seeded for NS8415 and NS8407.
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimAdditionPriceChange WHERE ID='NEGOTIATION_NS8415') INSERT INTO DimAdditionPriceChange (ID, [Name]) VALUES('NEGOTIATION_NS8415', 'Based on negotiated prices per unit')");
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimAdditionPriceChange WHERE ID='NEGOTIATION_NS8407') INSERT INTO DimAdditionPriceChange (ID, [Name]) VALUES('NEGOTIATION_NS8407', 'Based on negotiated prices per unit')");
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimAdditionPriceChange WHERE ID='OFFER_NS8405') INSERT INTO DimAdditionPriceChange (ID, [Name]) VALUES('OFFER_NS8405', 'On basis of price offer')");
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimAdditionPriceChange WHERE ID='REALCOST_NS8405') INSERT INTO DimAdditionPriceChange (ID, [Name]) VALUES('REALCOST_NS8405', 'Based on used hours and materials')");
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimAdditionPriceChange WHERE ID='REALCOST_NS8415') INSERT INTO DimAdditionPriceChange (ID, [Name]) VALUES('REALCOST_NS8415', 'Based on used hours and materials')");
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimAdditionPriceChange WHERE ID='REALCOST_NS8407') INSERT INTO DimAdditionPriceChange (ID, [Name]) VALUES('REALCOST_NS8407', 'Based on used hours and materials')");

            if (Schema.Table("Addition").Exists() && Schema.Table("Addition").Column("DimAdditionPriceChangeID").Exists())
            {
                // Remapping covers NS8405 rows only: NEGOTIATION, OFFER and REALCOST each become
                // their _NS8405 form.
                Execute.Sql("update Addition set DimAdditionPriceChangeID='NEGOTIATION_NS8405' where DimAdditionPriceChangeID='NEGOTIATION' and DimContractTypeID='NS8405' ");
                Execute.Sql("update Addition set DimAdditionPriceChangeID='OFFER_NS8405' where DimAdditionPriceChangeID='OFFER' and DimContractTypeID='NS8405' ");
                Execute.Sql("update Addition set DimAdditionPriceChangeID='REALCOST_NS8405' where DimAdditionPriceChangeID='REALCOST' and DimContractTypeID='NS8405' ");
                // The three generic codes are deleted afterwards. The recreated foreign key on
                // Addition.DimAdditionPriceChangeID rejects this while any Addition of another
                // type still uses them.
                Execute.Sql("delete DimAdditionPriceChange where ID='NEGOTIATION'");
                Execute.Sql("delete DimAdditionPriceChange where ID='REALCOST'");
                Execute.Sql("delete DimAdditionPriceChange where ID='OFFER'");
            }

            // miHalfRemedy
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimAdditionCostBasis WHERE ID='DEVIATION_NS8405') INSERT INTO DimAdditionCostBasis (ID, [Name]) VALUES('DEVIATION_NS8405', 'Contract deviaton notice')");
            // Cost-basis codes are seeded the same guarded way, two per contract type.
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimAdditionCostBasis WHERE ID='DEVIATION_NS8415') INSERT INTO DimAdditionCostBasis (ID, [Name]) VALUES('DEVIATION_NS8415', 'Contract deviaton notice')");
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimAdditionCostBasis WHERE ID='DEVIATION_NS8407') INSERT INTO DimAdditionCostBasis (ID, [Name]) VALUES('DEVIATION_NS8407', 'Contract deviaton notice')");
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimAdditionCostBasis WHERE ID='NEWORDER_NS8405') INSERT INTO DimAdditionCostBasis (ID, [Name]) VALUES('NEWORDER_NS8405', 'Additional work ordered')");
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimAdditionCostBasis WHERE ID='NEWORDER_NS8415') INSERT INTO DimAdditionCostBasis (ID, [Name]) VALUES('NEWORDER_NS8415', 'Additional work ordered')");
            Execute.Sql("IF NOT EXISTS(SELECT 1 FROM DimAdditionCostBasis WHERE ID='NEWORDER_NS8407') INSERT INTO DimAdditionCostBasis (ID, [Name]) VALUES('NEWORDER_NS8407', 'Additional work ordered')");

            if (Schema.Table("Addition").Exists() && Schema.Table("Addition").Column("DimAdditionCostBasisID").Exists())
            {
                // Only NS8405 rows move to the suffixed DEVIATION and NEWORDER codes before the
                // generic codes are deleted.
                Execute.Sql("update Addition set DimAdditionCostBasisID='DEVIATION_NS8405' where DimAdditionCostBasisID='DEVIATION' and DimContractTypeID='NS8405' ");
                Execute.Sql("update Addition set DimAdditionCostBasisID='NEWORDER_NS8405' where DimAdditionCostBasisID='NEWORDER' and DimContractTypeID='NS8405' ");
                Execute.Sql("delete DimAdditionCostBasis where ID='DEVIATION'");
                Execute.Sql("delete DimAdditionCostBasis where ID='NEWORDER'");
            }

            // Migrate dates from old AdditionDeadline
            if (Schema.Table("Addition").Exists() && Schema.Table("Addition").Column("AdditionDeadline").Exists())
            {
                // This reconciles the two deadline columns so each holds a value whenever either
                // had one. A row with only AdditionDeadline set copies it into AnswerDeadlineDate.
                // A row where both are set keeps both unchanged.
                Execute.Sql("update Addition set AnswerDeadlineDate = AdditionDeadline where AnswerDeadlineDate is null and AdditionDeadline is not null");
                // This is the reverse direction. The NS8405 copy below reads AdditionDeadline, so
                // a row that had only AnswerDeadlineDate still carries its deadline across.
                Execute.Sql("update Addition set AdditionDeadline = AnswerDeadlineDate where AdditionDeadline is null and AnswerDeadlineDate is not null");
            }

            // miHalfRemedy
            // Copy old REGULAR additions data to new AdditionRegular table (instead of Addition table)
            if (Schema.Table("Addition").Exists() && Schema.Table("Addition").Column("DescriptionPictureID").Exists())
            {
                // Copies every REGULAR Addition, including the former OTHER and untyped rows, into
                // a new AdditionRegular row with a fresh NEWID() key and AdditionID pointing back
                // at the source. IsDeleted and RowVersion get their default and server-generated
                // values. The copy must stay ahead of the column drops further down, which remove
                // its source columns.
                Execute.Sql(@"insert into AdditionRegular (ID
                                                        , AdditionID
                                                        , Notes
                                                        , DimPriceTypeID
                                                        , OfferActualPeriod
                                                        , Reference
                                                        , DescriptionPictureID
                                                        , ConsequencePictureID
                                                        , ReasonPictureID
                                                        , DescriptionTextID
                                                        , ReasonTextID
                                                        , ConsequenceTextID
                                                        , Comments
                                                        , ContractStandardID
                                                        , Modified
                                                        , Created
                                                        , ModifiedBy
                                                      )
                        select NEWID()
                                , id
                                , Notes
                                , DimPriceTypeID
                                , OfferActualPeriod
                                , Reference
                                , DescriptionPictureID
                                , ConsequencePictureID
                                , ReasonPictureID
                                , DescriptionTextID
                                , ReasonTextID
                                , ConsequenceTextID
                                , Comments
                                , ContractStandardID
                                , Modified
                                , Created
                                , ModifiedBy 
                        from Addition where DimContractTypeID='REGULAR'
                    ");
            }

            // miHalfRemedy
            // Copy old NS8405 additions data to new AdditionNS8405 table (instead of Addition table)
            if (Schema.Table("Addition").Exists() && Schema.Table("Addition").Column("DescriptionPictureID").Exists())
            {
                // Copies NS8405 additions into AdditionNS8405 and renames on the way.
                // ConsequencePictureID and ConsequenceTextID fill the progress-consequence
                // columns, and AdditionDeadline fills AnswerDeadlineDate. The compensation columns
                // and Pages are not supplied, so they start null. The lookup codes are already the
                // _NS8405 forms, which satisfy the lookup foreign keys.
                Execute.Sql(@"insert into AdditionNS8405 (ID
                                                        , AdditionID
                                                        , Notes
                                                        , OfferActualPeriod
                                                        , Reference
                                                        , DescriptionPictureID
                                                        , ProgressConsequencePictureID              
                                                        , DescriptionTextID
                                                        , ReasonTextID
                                                        , ProgressConsequenceTextID                  
                                                        , DimAdditionReasonID
                                                        , DimAdditionPriceChangeID
                                                        , DimAdditionCostSpecificationID
                                                        , DimAdditionCostBasisID
                                                        , AdditionalOrderNr
                                                        , AnswerDeadlineDate
                                                        , IsPriceChanged
                                                        , IsDeadlineChanged
                                                        , IsBasisCostChanged
                                                        , IsCostChanged
                                                        , IsUnitPriceChanged
                                                        , IsUnknownChanged
                                                        , DeadlineDelayReason
                                                        , Modified
                                                        , Created
                                                        , ModifiedBy
                                                        , AdditionalOrderDate
                                                      )
                        select NEWID()
                                , id
                                , Notes
                                , OfferActualPeriod
                                , Reference
                                , DescriptionPictureID                                
                                , ConsequencePictureID
                                , DescriptionTextID
                                , ReasonTextID
                                , ConsequenceTextID
                                , DimAdditionReasonID
                                , DimAdditionPriceChangeID
                                , DimAdditionCostSpecificationID
                                , DimAdditionCostBasisID                                
                                , AdditionalOrderNr
                                , AdditionDeadline
                                , IsPriceChanged
                                , IsDeadlineChanged
                                , IsBasisCostChanged
                                , IsCostChanged
                                , IsUnitPriceChanged
                                , IsUnknownChanged     
                                , DeadlineDelayReason         
                                , Modified
                                , Created
                                , ModifiedBy 
                                , AdditionalOrderDate
                        from Addition where DimContractTypeID='NS8405'
                    ");
            }

            // miHalfRemedy
            // Drop updated and moved table columns
            if (Schema.Table("Addition").Column("Notes").Exists())
            {
                // Each drop checks the column as it was before the migration. The ALTER itself
                // runs only after the copies above have read the data.
                Execute.Sql("alter table Addition drop column Notes");
            }

            if (Schema.Table("Addition").Column("OfferActualPeriod").Exists())
            {
                Execute.Sql("alter table Addition drop column OfferActualPeriod");
            }

            if (Schema.Table("Addition").Column("Reference").Exists())
            {
                Execute.Sql("alter table Addition drop column Reference");
            }

            if (Schema.Table("Addition").Column("Comments").Exists())
            {
                Execute.Sql("alter table Addition drop column Comments");
            }

            if (Schema.Table("Addition").Column("AdditionDeadline").Exists())
            {
                Execute.Sql("alter table Addition drop column AdditionDeadline");
            }

            if (Schema.Table("Addition").Column("AdditionalOrderNr").Exists())
            {
                Execute.Sql("alter table Addition drop column AdditionalOrderNr");
            }

            // Once both deadline columns are gone, the deadline survives only in
            // AdditionNS8405.AnswerDeadlineDate, which was filled from AdditionDeadline. Where the
            // two old columns held different values, the AdditionDeadline value is the one kept.
            // REGULAR rows keep no deadline, since AdditionRegular has no such column.
            if (Schema.Table("Addition").Column("AnswerDeadlineDate").Exists())
            {
                Execute.Sql("alter table Addition drop column AnswerDeadlineDate");
            }

            // SQL Server will not drop a column while a default constraint is bound to it, so the
            // named default is dropped first. OBJECT_ID with type 'D' returns NULL when no such
            // default exists.
            if (Schema.Table("Addition").Column("IsPriceChanged").Exists())
            {
                Execute.Sql("IF (OBJECT_ID('DF_Addition_IsPriceChanged', 'D') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT DF_Addition_IsPriceChanged END");
                Execute.Sql("alter table Addition drop column IsPriceChanged");
            }

            // The same default-then-column order is used for each remaining change flag.
            if (Schema.Table("Addition").Column("IsDeadlineChanged").Exists())
            {
                Execute.Sql("IF (OBJECT_ID('DF_Addition_IsDeadlineChanged', 'D') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT DF_Addition_IsDeadlineChanged END");
                Execute.Sql("alter table Addition drop column IsDeadlineChanged");
            }

            if (Schema.Table("Addition").Column("IsBasisCostChanged").Exists())
            {
                Execute.Sql("IF (OBJECT_ID('DF_Addition_IsBasisCostChanged', 'D') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT DF_Addition_IsBasisCostChanged END");
                Execute.Sql("alter table Addition drop column IsBasisCostChanged");
            }

            if (Schema.Table("Addition").Column("IsCostChanged").Exists())
            {
                Execute.Sql("IF (OBJECT_ID('DF_Addition_IsCostChanged', 'D') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT DF_Addition_IsCostChanged END");
                Execute.Sql("alter table Addition drop column IsCostChanged");
            }

            if (Schema.Table("Addition").Column("IsUnitPriceChanged").Exists())
            {
                Execute.Sql("IF (OBJECT_ID('DF_Addition_IsUnitPriceChanged', 'D') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT DF_Addition_IsUnitPriceChanged END");
                Execute.Sql("alter table Addition drop column IsUnitPriceChanged");
            }

            if (Schema.Table("Addition").Column("IsUnknownChanged").Exists())
            {
                Execute.Sql("IF (OBJECT_ID('DF_Addition_IsUnknownChanged', 'D') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT DF_Addition_IsUnknownChanged END");
                Execute.Sql("alter table Addition drop column IsUnknownChanged");
            }

            if (Schema.Table("Addition").Column("DeadlineDelayReason").Exists())
            {
                Execute.Sql("alter table Addition drop column DeadlineDelayReason");
            }

             if (Schema.Table("Addition").Column("AdditionalOrderDate").Exists())
            {
                Execute.Sql("alter table Addition drop column AdditionalOrderDate");
            }

            // The picture and text foreign keys on Addition are dropped by name, with no column
            // check, so the picture and text columns below can be removed. Each IF makes a missing
            // constraint harmless.
            Execute.Sql("IF (OBJECT_ID('FK_Addition_Picture', 'F') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT FK_Addition_Picture END");
            Execute.Sql("IF (OBJECT_ID('FK_Addition_Picture1', 'F') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT FK_Addition_Picture1 END");
            Execute.Sql("IF (OBJECT_ID('FK_Addition_Picture2', 'F') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT FK_Addition_Picture2 END");
            Execute.Sql("IF (OBJECT_ID('FK_Addition_Text', 'F') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT FK_Addition_Text END");
            Execute.Sql("IF (OBJECT_ID('FK_Addition_Text1', 'F') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT FK_Addition_Text1 END");
            Execute.Sql("IF (OBJECT_ID('FK_Addition_Text2', 'F') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT FK_Addition_Text2 END");

            if (Schema.Table("Addition").Column("DimPriceTypeID").Exists())
            {
                // Both the hand-named constraint and the generated name from the top of Up are
                // tried before the column goes. Its values now live on only in
                // AdditionRegular.DimPriceTypeID, for REGULAR rows.
                Execute.Sql("IF (OBJECT_ID('FK_Addition_DimPriceType', 'F') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT FK_Addition_DimPriceType END");
                Execute.Sql("IF (OBJECT_ID('FK_Addition_DimPriceTypeID_DimPriceType_ID', 'F') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT FK_Addition_DimPriceTypeID_DimPriceType_ID END");

                Execute.Sql("alter table Addition drop column DimPriceTypeID");
            }

            // These drops rely on the picture and text constraints having been removed just above.
            // A column that a foreign key still depends on cannot be dropped.
            if (Schema.Table("Addition").Column("DescriptionPictureID").Exists())
            {
                Execute.Sql("alter table Addition drop column DescriptionPictureID");
            }

            if (Schema.Table("Addition").Column("ReasonPictureID").Exists())
            {
                Execute.Sql("alter table Addition drop column ReasonPictureID");
            }

            if (Schema.Table("Addition").Column("ConsequencePictureID").Exists())
            {
                Execute.Sql("alter table Addition drop column ConsequencePictureID");
            }

            if (Schema.Table("Addition").Column("DescriptionTextID").Exists())
            {
                Execute.Sql("alter table Addition drop column DescriptionTextID");
            }

            if (Schema.Table("Addition").Column("ReasonTextID").Exists())
            {
                Execute.Sql("alter table Addition drop column ReasonTextID");
            }

            if (Schema.Table("Addition").Column("ConsequenceTextID").Exists())
            {
                Execute.Sql("alter table Addition drop column ConsequenceTextID");
            }

            if (Schema.Table("Addition").Column("DimAdditionReasonID").Exists())
            {
                // This removes the generated-name constraint created at the top of Up so the
                // column can go. The older hand-named constraint was already dropped there.
                Execute.Sql("IF (OBJECT_ID('FK_Addition_DimAdditionReasonID_DimAdditionReason_ID', 'F') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT FK_Addition_DimAdditionReasonID_DimAdditionReason_ID END");
                Execute.Sql("alter table Addition drop column DimAdditionReasonID");
            }

            if (Schema.Table("Addition").Column("DimAdditionPriceChangeID").Exists())
            {
                // The same order for price change: drop the generated constraint, then the column,
                // whose NS8405 values were copied first.
                Execute.Sql("IF (OBJECT_ID('FK_Addition_DimAdditionPriceChangeID_DimAdditionPriceChange_ID', 'F') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT FK_Addition_DimAdditionPriceChangeID_DimAdditionPriceChange_ID END");
                Execute.Sql("alter table Addition drop column DimAdditionPriceChangeID");
            }

            if (Schema.Table("Addition").Column("DimAdditionCostSpecificationID").Exists())
            {
                Execute.Sql("IF (OBJECT_ID('FK_Addition_DimAdditionCostSpecificationID_DimAdditionCostSpecification_ID', 'F') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT FK_Addition_DimAdditionCostSpecificationID_DimAdditionCostSpecification_ID END");
                Execute.Sql("alter table Addition drop column DimAdditionCostSpecificationID");
            }

            if (Schema.Table("Addition").Column("DimAdditionCostBasisID").Exists())
            {
                Execute.Sql("IF (OBJECT_ID('FK_Addition_DimAdditionCostBasisID_DimAdditionCostBasis_ID', 'F') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT FK_Addition_DimAdditionCostBasisID_DimAdditionCostBasis_ID END");
                Execute.Sql("alter table Addition drop column DimAdditionCostBasisID");
            }

            if (Schema.Table("Addition").Column("ContractStandardID").Exists())
            {
                // This is the last moved column. Its value survives only in
                // AdditionRegular.ContractStandardID, because the NS8405, NS8415 and NS8407 tables
                // have no such column.
                Execute.Sql("IF (OBJECT_ID('FK_Addition_ContractStandard', 'F') IS NOT NULL) BEGIN ALTER TABLE Addition DROP CONSTRAINT FK_Addition_ContractStandard END");
                Execute.Sql("alter table Addition drop column ContractStandardID");
            }
        }

        public override void Down()
        {
        }
    }
}
