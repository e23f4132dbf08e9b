/*
 * Brings a SQL Server schema to version 15 by adding self-referencing parent links, new columns on
 * several tables, and a set of lookup tables with seed rows. Up probes the live schema first and
 * queues only the changes that are missing, so a database that already holds some of them is not
 * altered twice. FluentMigrator answers the Schema checks at once but runs the queued Alter,
 * Create, Insert, Update, Rename and Execute steps afterwards, in the order they were queued. That
 * order puts each lookup table and its seed rows ahead of the columns and foreign keys that point
 * at it. Down is empty, so rolling back leaves all of this in place.
 */
using FluentMigrator;
using System.Data;
using Rule = System.Data.Rule;

namespace Misazo.MeldeVan.Migration.Migrations;

/// <summary>
/// Version 15 fixes this migration's place in the run order, and the runner records it once applied
/// so Up is not called again for that database.
/// </summary>
[Migration(15)]
public class M00000000000015 : FluentMigrator.Migration
{
    /// <inheritdoc/>
    public override void Up()
    {
        // ParentID is nullable, so existing and top-level calculations simply have no parent. The
        // column and its key are queued together, so both are skipped when the column already
        // exists.
        if (!Schema.Table("tbl_Calculation").Column("ParentID").Exists())
        {
            Alter.Table("tbl_Calculation")
            .AddColumn("ParentID").AsGuid().Nullable();
            // The key points back at the same table's ID. Rule.None maps to NO ACTION, so a
            // calculation that still has children can't be deleted or have its ID changed.
            Create.ForeignKey().FromTable("tbl_Calculation").ForeignColumn("ParentID")
                .ToTable("tbl_Calculation").PrimaryColumn("ID")
                .OnDeleteOrUpdate(Rule.None);
        }

        if (!Schema.Table("tbl_BudgetCorrection").Column("Formula").Exists())
        {
            // Formula holds up to 500 characters and stays null for existing budget corrections.
            Alter.Table("tbl_BudgetCorrection").AddColumn("Formula").AsString(500).Nullable();
        }

        // When AdditionID is new, the column and its foreign key are added together. When the
        // column is already there, the else branch adds only a missing key.
        if (!Schema.Table("tbl_Revision").Column("AdditionID").Exists())
        {
            Alter.Table("tbl_Revision")
            .AddColumn("AdditionID").AsGuid().Nullable();
            Create.ForeignKey().FromTable("tbl_Revision").ForeignColumn("AdditionID")
                .ToTable("tbl_Addition").PrimaryColumn("ID")
                .OnDeleteOrUpdate(Rule.None);
        }
        else
        {
            // The catalog query looks for any foreign key on tbl_Revision.AdditionID, whatever
            // table it targets, and adds FK_Revision_Addition only when none is found. WITH
            // NOCHECK adds the key without testing existing AdditionID values against
            // tbl_Addition, so old rows that point at missing additions do not stop the migration.
            // Rows inserted or updated later are still checked.
            Execute.Sql(@"
                IF NOT EXISTS
                (
	                SELECT 1
	                FROM sys.foreign_key_columns AS fkc
		                INNER JOIN sys.tables AS tab ON fkc.parent_object_id = tab.object_id
		                INNER JOIN sys.columns AS col ON fkc.parent_object_id = col.object_id AND fkc.parent_column_id = col.column_id
	                WHERE tab.name='tbl_Revision' AND col.name='AdditionID'
                )
                BEGIN
	                ALTER TABLE [tbl_Revision] WITH NOCHECK ADD CONSTRAINT [FK_Revision_Addition] FOREIGN KEY ([AdditionID]) REFERENCES [tbl_Addition] ([ID]) ON DELETE NO ACTION ON UPDATE NO ACTION;
                END");
        }

        // This step has no existence check, so ResourceName is redefined as nullable NTEXT every
        // time Up runs, whatever its current type.
        Alter.Table("tbl_OutgoingInvoiceSubItem")
            .AlterColumn("ResourceName").AsCustom("NTEXT").Nullable();

        // Same self-referencing pattern as tbl_Calculation: a nullable ParentID whose key blocks
        // deleting a row that still has children.
        if (!Schema.Table("tbl_ExperienceBankCalculation").Column("ParentID").Exists())
        {
            Alter.Table("tbl_ExperienceBankCalculation")
            .AddColumn("ParentID").AsGuid().Nullable();
            Create.ForeignKey().FromTable("tbl_ExperienceBankCalculation").ForeignColumn("ParentID")
                .ToTable("tbl_ExperienceBankCalculation").PrimaryColumn("ID")
                .OnDeleteOrUpdate(Rule.None);
        }

        if (!Schema.Table("tbl_DefaultProjectSettings").Column("ShowOldExp").Exists())
        {
            // WithDefaultValue(false) gives the column a default constraint, so inserts that omit
            // ShowOldExp store false.
            Alter.Table("tbl_DefaultProjectSettings")
            .AddColumn("ShowOldExp").AsBoolean().WithDefaultValue(false);
        }

        if (!Schema.Table("tbl_DimAdditionCostBasis").Exists())
        {
            // The lookup tables created here share one shape: a short text ID as clustered primary
            // key, a display Name, nullable audit columns, and IsDeleted with a default of 0.
            Execute.Sql(@"
                CREATE TABLE [tbl_DimAdditionCostBasis] (
                    [ID]         NVARCHAR (15)    NOT NULL,
                    [Name]       NVARCHAR (100)   NOT NULL,
                    [Modified]   DATETIME         NULL,
                    [Created]    DATETIME         NULL,
                    [SID]        UNIQUEIDENTIFIER NULL,
                    [IsDeleted]  BIT              NOT NULL,
                    [ModifiedBy] UNIQUEIDENTIFIER NULL
                );
                ALTER TABLE [tbl_DimAdditionCostBasis] ADD CONSTRAINT [PK_tbl_DimAdditionCostBasis] PRIMARY KEY CLUSTERED ([ID] ASC) WITH (ALLOW_PAGE_LOCKS = ON, ALLOW_ROW_LOCKS = ON, PAD_INDEX = OFF, IGNORE_DUP_KEY = OFF, STATISTICS_NORECOMPUTE = OFF);
                ALTER TABLE [tbl_DimAdditionCostBasis] ADD CONSTRAINT [DF_tbl_DimAdditionCostBasis_IsDeleted] DEFAULT ((0)) FOR [IsDeleted];");
            // Seed rows set only ID and Name, so IsDeleted takes 0 from the default constraint and
            // the audit columns stay null. They are queued only when the table is created in this
            // run, so an existing table keeps its own rows.
            Insert.IntoTable("tbl_DimAdditionCostBasis").Row(new
            {
                ID = "DEVIATION",
                Name = "Contract deviaton notice"
            });
            Insert.IntoTable("tbl_DimAdditionCostBasis").Row(new
            {
                ID = "NEWORDER",
                Name = "Additional work ordered"
            });
        }
        // The rename is only queued, so the existence check below runs only when nothing is
        // renamed. A database that only has the misspelled table keeps its rows under the correct
        // name, and the create-and-seed block is skipped, so no second table is made.
        if (Schema.Table("tbl_DimAdditionCostSpecificaition").Exists())
        {
            Rename.Table("tbl_DimAdditionCostSpecificaition")
                .To("tbl_DimAdditionCostSpecification");
        }
        else if (!Schema.Table("tbl_DimAdditionCostSpecification").Exists())
        {
            // Reached only when neither spelling of the table exists. The two seed rows become the
            // allowed values for DimAdditionCostSpecificationID.
            Execute.Sql(@"
                CREATE TABLE [tbl_DimAdditionCostSpecification] (
                    [ID]         NVARCHAR (15)    NOT NULL,
                    [Name]       NVARCHAR (100)   NOT NULL,
                    [Modified]   DATETIME         NULL,
                    [Created]    DATETIME         NULL,
                    [SID]        UNIQUEIDENTIFIER NULL,
                    [IsDeleted]  BIT              NOT NULL,
                    [ModifiedBy] UNIQUEIDENTIFIER NULL
                );
                ALTER TABLE [tbl_DimAdditionCostSpecification] ADD CONSTRAINT [PK_tbl_DimAdditionCostSpecification] PRIMARY KEY CLUSTERED ([ID] ASC) WITH (ALLOW_PAGE_LOCKS = ON, ALLOW_ROW_LOCKS = ON, PAD_INDEX = OFF, IGNORE_DUP_KEY = OFF, STATISTICS_NORECOMPUTE = OFF);
                ALTER TABLE [tbl_DimAdditionCostSpecification] ADD CONSTRAINT [DF_tbl_DimAdditionCostSpecification_IsDeleted] DEFAULT ((0)) FOR [IsDeleted];");
            Insert.IntoTable("tbl_DimAdditionCostSpecification").Row(new
            {
                ID = "NOTADDED",
                Name = "Cost specification not sent this time"
            });
            Insert.IntoTable("tbl_DimAdditionCostSpecification").Row(new
            {
                ID = "ADDED",
                Name = "Cost specification is attached with this notice"
            });
        }
        // Three price change kinds are seeded. Nothing later in Up fills DimAdditionPriceChangeID,
        // so existing additions keep it null.
        if (!Schema.Table("tbl_DimAdditionPriceChange").Exists())
        {
            Execute.Sql(@"
                CREATE TABLE [tbl_DimAdditionPriceChange] (
                    [ID]         NVARCHAR (15)    NOT NULL,
                    [Name]       NVARCHAR (100)   NOT NULL,
                    [Modified]   DATETIME         NULL,
                    [Created]    DATETIME         NULL,
                    [SID]        UNIQUEIDENTIFIER NULL,
                    [IsDeleted]  BIT              NOT NULL,
                    [ModifiedBy] UNIQUEIDENTIFIER NULL
                );
                ALTER TABLE [tbl_DimAdditionPriceChange] ADD CONSTRAINT [PK_tbl_DimAdditionPriceChange] PRIMARY KEY CLUSTERED ([ID] ASC) WITH (ALLOW_PAGE_LOCKS = ON, ALLOW_ROW_LOCKS = ON, PAD_INDEX = OFF, IGNORE_DUP_KEY = OFF, STATISTICS_NORECOMPUTE = OFF);
                ALTER TABLE [tbl_DimAdditionPriceChange] ADD CONSTRAINT [DF_tbl_DimAdditionPriceChange_IsDeleted] DEFAULT ((0)) FOR [IsDeleted];");
            Insert.IntoTable("tbl_DimAdditionPriceChange").Row(new
            {
                ID = "NEGOTIATION",
                Name = "Based on negotiated prices per unit"
            });
            Insert.IntoTable("tbl_DimAdditionPriceChange").Row(new
            {
                ID = "REALCOST",
                Name = "Based on used hours and materials"
            });
            Insert.IntoTable("tbl_DimAdditionPriceChange").Row(new
            {
                ID = "OFFER",
                Name = "On basis of price offer"
            });
        }

        if (!Schema.Table("tbl_ResourceResourceRelation").Exists())
        {
            // Each relation row links two tbl_Resource rows through separate foreign keys with NO
            // ACTION. A resource can't be deleted while any relation names it on either side.
            Execute.Sql(@"
                CREATE TABLE [tbl_ResourceResourceRelation] (
                    [ID]                UNIQUEIDENTIFIER NOT NULL,
                    [ResourceID]        UNIQUEIDENTIFIER NOT NULL,
                    [RelatedResourceID] UNIQUEIDENTIFIER NOT NULL,
                    [Modified]          DATETIME         NULL,
                    [Created]           DATETIME         NULL,
                    [SID]               UNIQUEIDENTIFIER NULL,
                    [IsDeleted]         BIT              NOT NULL,
                    [ModifiedBy]        UNIQUEIDENTIFIER NULL
                );
                ALTER TABLE [tbl_ResourceResourceRelation] ADD CONSTRAINT [PK_ResourceResourceRelation] PRIMARY KEY CLUSTERED ([ID] ASC) WITH (ALLOW_PAGE_LOCKS = ON, ALLOW_ROW_LOCKS = ON, PAD_INDEX = OFF, IGNORE_DUP_KEY = OFF, STATISTICS_NORECOMPUTE = OFF);
                ALTER TABLE [tbl_ResourceResourceRelation] ADD CONSTRAINT [DF_tbl_ResourceResourceRelation_IsDeleted] DEFAULT ((0)) FOR [IsDeleted];
                ALTER TABLE [tbl_ResourceResourceRelation] WITH NOCHECK ADD CONSTRAINT [FK_Resource_Relation] FOREIGN KEY ([ResourceID]) REFERENCES [tbl_Resource] ([ID]) ON DELETE NO ACTION ON UPDATE NO ACTION;
                ALTER TABLE [tbl_ResourceResourceRelation] WITH NOCHECK ADD CONSTRAINT [FK_RelatedResource_Relation] FOREIGN KEY ([RelatedResourceID]) REFERENCES [tbl_Resource] ([ID]) ON DELETE NO ACTION ON UPDATE NO ACTION;");
        }

        if (!Schema.Table("tbl_DimContractType").Exists())
        {
            // Name is capped at 50 characters here, not the 100 used by the other lookup tables.
            // OTHER is the value every existing project receives further down.
            Execute.Sql(@"
                CREATE TABLE [tbl_DimContractType] (
                    [ID]         NVARCHAR (15)    NOT NULL,
                    [Name]       NVARCHAR (50)    NOT NULL,
                    [Modified]   DATETIME         NULL,
                    [Created]    DATETIME         NULL,
                    [SID]        UNIQUEIDENTIFIER NULL,
                    [IsDeleted]  BIT              NOT NULL,
                    [ModifiedBy] UNIQUEIDENTIFIER NULL
                );
                ALTER TABLE [tbl_DimContractType] ADD CONSTRAINT [PK_tbl_DimContractType] PRIMARY KEY CLUSTERED ([ID] ASC) WITH (ALLOW_PAGE_LOCKS = ON, ALLOW_ROW_LOCKS = ON, PAD_INDEX = OFF, IGNORE_DUP_KEY = OFF, STATISTICS_NORECOMPUTE = OFF);
                ALTER TABLE [tbl_DimContractType] ADD CONSTRAINT [DF_tbl_DimContractType_IsDeleted] DEFAULT ((0)) FOR [IsDeleted];");
            Insert.IntoTable("tbl_DimContractType").Row(new
            {
                ID = "OTHER",
                Name = "Other"
            });
            Insert.IntoTable("tbl_DimContractType").Row(new
            {
                ID = "NS8405",
                Name = "NS8405"
            });
        }

        // The column, its key and the backfill form one unit under a single column check, so the
        // backfill runs only when the column is first added.
        if (!Schema.Table("tbl_Project").Column("DimContractTypeID").Exists())
        {
            Alter.Table("tbl_Project")
                .AddColumn("DimContractTypeID").AsString(15).Nullable();
            Create.ForeignKey().FromTable("tbl_Project").ForeignColumn("DimContractTypeID")
                .ToTable("tbl_DimContractType").PrimaryColumn("ID")
                .OnDeleteOrUpdate(Rule.None);
            // Every existing project is set to OTHER. The foreign key is queued first, so this
            // update needs an OTHER row in tbl_DimContractType, which the seed above supplies when
            // that table is created in this run. For example, a database with 40 projects ends
            // with all 40 referencing OTHER, while the column stays nullable for later inserts.
            Update.Table("tbl_Project").Set(new { DimContractTypeID = "OTHER" }).AllRows();
        }

        if (!Schema.Table("tbl_DimAdditionReason").Exists())
        {
            Execute.Sql(@"
                CREATE TABLE [tbl_DimAdditionReason] (
                    [ID]         NVARCHAR (15)    NOT NULL,
                    [Name]       NVARCHAR (100)   NOT NULL,
                    [Modified]   DATETIME         NULL,
                    [Created]    DATETIME         NULL,
                    [SID]        UNIQUEIDENTIFIER NULL,
                    [IsDeleted]  BIT              NOT NULL,
                    [ModifiedBy] UNIQUEIDENTIFIER NULL
                );
                ALTER TABLE [tbl_DimAdditionReason] ADD CONSTRAINT [PK_tbl_DimAdditionReason] PRIMARY KEY CLUSTERED ([ID] ASC) WITH (ALLOW_PAGE_LOCKS = ON, ALLOW_ROW_LOCKS = ON, PAD_INDEX = OFF, IGNORE_DUP_KEY = OFF, STATISTICS_NORECOMPUTE = OFF);
                ALTER TABLE [tbl_DimAdditionReason] ADD CONSTRAINT [DF_tbl_DimAdditionReason_IsDeleted] DEFAULT ((0)) FOR [IsDeleted];");
            Insert.IntoTable("tbl_DimAdditionReason").Row(new
            {
                ID = "DEVIATION",
                Name = "Contract deviation notice"
            });
            Insert.IntoTable("tbl_DimAdditionReason").Row(new
            {
                ID = "DELAY",
                Name = "Delay or failure in delivery"
            });
        }

        // The nullable column is added and then every existing addition is set to DEVIATION. The
        // queued key accepts that value only because DEVIATION is seeded into
        // tbl_DimAdditionReason earlier in Up.
        if (!Schema.Table("tbl_Addition").Column("DimAdditionReasonID").Exists())
        {
            Alter.Table("tbl_Addition")
                .AddColumn("DimAdditionReasonID").AsString(15).Nullable();
            Create.ForeignKey().FromTable("tbl_Addition").ForeignColumn("DimAdditionReasonID")
                .ToTable("tbl_DimAdditionReason").PrimaryColumn("ID")
                .OnDeleteOrUpdate(Rule.None);
            Update.Table("tbl_Addition").Set(new { DimAdditionReasonID = "DEVIATION" }).AllRows();
        }

        // This key and the next three rely on the queue order: the lookup tables they reference
        // are created or renamed earlier in Up, so each one exists when its key is added. Unlike
        // the reason column, none of these four gets a backfill, so they stay null on existing
        // additions.
        if (!Schema.Table("tbl_Addition").Column("DimAdditionPriceChangeID").Exists())
        {
            Alter.Table("tbl_Addition")
                .AddColumn("DimAdditionPriceChangeID").AsString(15).Nullable();
            Create.ForeignKey().FromTable("tbl_Addition").ForeignColumn("DimAdditionPriceChangeID")
                .ToTable("tbl_DimAdditionPriceChange").PrimaryColumn("ID")
                .OnDeleteOrUpdate(Rule.None);
        }

        if (!Schema.Table("tbl_Addition").Column("DimAdditionCostSpecificationID").Exists())
        {
            Alter.Table("tbl_Addition")
                .AddColumn("DimAdditionCostSpecificationID").AsString(15).Nullable();
            // The key targets the corrected spelling, which exists after either the rename or the
            // create above. Once the rename runs, the misspelled name no longer exists.
            Create.ForeignKey().FromTable("tbl_Addition").ForeignColumn("DimAdditionCostSpecificationID")
                .ToTable("tbl_DimAdditionCostSpecification").PrimaryColumn("ID")
                .OnDeleteOrUpdate(Rule.None);
        }

        if (!Schema.Table("tbl_Addition").Column("DimAdditionCostBasisID").Exists())
        {
            Alter.Table("tbl_Addition")
                .AddColumn("DimAdditionCostBasisID").AsString(15).Nullable();
            Create.ForeignKey().FromTable("tbl_Addition").ForeignColumn("DimAdditionCostBasisID")
                .ToTable("tbl_DimAdditionCostBasis").PrimaryColumn("ID")
                .OnDeleteOrUpdate(Rule.None);
        }

        // Additions get their own contract type reference, separate from the project's column, and
        // it has no backfill.
        if (!Schema.Table("tbl_Addition").Column("DimContractTypeID").Exists())
        {
            Alter.Table("tbl_Addition")
                .AddColumn("DimContractTypeID").AsString(15).Nullable();
            Create.ForeignKey().FromTable("tbl_Addition").ForeignColumn("DimContractTypeID")
                .ToTable("tbl_DimContractType").PrimaryColumn("ID")
                .OnDeleteOrUpdate(Rule.None);
        }

        // AdditionDeadline and AnswerDeadlineDate are nullable dates, so existing additions have
        // no deadline until one is set.
        if (!Schema.Table("tbl_Addition").Column("AdditionDeadline").Exists())
        {
            Alter.Table("tbl_Addition")
                .AddColumn("AdditionDeadline").AsDateTime().Nullable();
        }

        if (!Schema.Table("tbl_Addition").Column("AdditionalOrderNr").Exists())
        {
            Alter.Table("tbl_Addition")
                .AddColumn("AdditionalOrderNr").AsString(50).Nullable();
        }

        if (!Schema.Table("tbl_Addition").Column("AnswerDeadlineDate").Exists())
        {
            Alter.Table("tbl_Addition")
                .AddColumn("AnswerDeadlineDate").AsDateTime().Nullable();
        }

        // Each change flag is NOT NULL with a false default. SQL Server writes the default into
        // existing rows when such a column is added, so old additions also satisfy NOT NULL and
        // read as false.
        if (!Schema.Table("tbl_Addition").Column("IsPriceChanged").Exists())
        {
            Alter.Table("tbl_Addition")
                .AddColumn("IsPriceChanged").AsBoolean().NotNullable().WithDefaultValue(false);
        }
        if (!Schema.Table("tbl_Addition").Column("IsDeadlineChanged").Exists())
        {
            Alter.Table("tbl_Addition")
                .AddColumn("IsDeadlineChanged").AsBoolean().NotNullable().WithDefaultValue(false);
        }
        if (!Schema.Table("tbl_Addition").Column("IsBasisCostChanged").Exists())
        {
            Alter.Table("tbl_Addition")
                .AddColumn("IsBasisCostChanged").AsBoolean().NotNullable().WithDefaultValue(false);
        }
        if (!Schema.Table("tbl_Addition").Column("IsCostChanged").Exists())
        {
            Alter.Table("tbl_Addition")
                .AddColumn("IsCostChanged").AsBoolean().NotNullable().WithDefaultValue(false);
        }
        if (!Schema.Table("tbl_Addition").Column("IsUnitPriceChanged").Exists())
        {
            Alter.Table("tbl_Addition")
                .AddColumn("IsUnitPriceChanged").AsBoolean().NotNullable().WithDefaultValue(false);
        }
        if (!Schema.Table("tbl_Addition").Column("IsUnknownChanged").Exists())
        {
            Alter.Table("tbl_Addition")
                .AddColumn("IsUnknownChanged").AsBoolean().NotNullable().WithDefaultValue(false);
        }

        // NTEXT has no length cap, matching the ResourceName change above, so long delay
        // explanations fit.
        if (!Schema.Table("tbl_Addition").Column("DeadlineDelayReason").Exists())
        {
            Alter.Table("tbl_Addition")
                .AddColumn("DeadlineDelayReason").AsCustom("NTEXT").Nullable();
        }
    }

    /// <inheritdoc/>
    public override void Down()
    {
    }
}
