/*
 * Adds an order structure to an existing database as one FluentMigrator migration. It creates the
 * OrderGroup and Order tables and links Order by foreign keys to lookup, customer, text, payment
 * term, user and group tables. It then gives several existing tables a nullable OrderID foreign
 * key and relaxes their ProjectID columns to nullable. Every step first checks the live schema, so
 * a rerun against a partly migrated database skips what already exists. The steps run in a fixed
 * order: OrderGroup before Order, and Order before any OrderID foreign key that points to it. Down
 * is empty, so a rollback leaves all of these changes in place.
 */
using FluentMigrator;
using System.Data;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// The runner orders migrations by this number and records it once the migration has been
    /// applied.
    /// </summary>
    [Migration(20140618181999)]
    public class M20140618181999 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // The guard checks only that the table exists. An existing OrderGroup with different
            // columns is left unchanged.
            if (!Schema.Table("OrderGroup").Exists())
            {
                // IsDeleted defaults to false, so inserts that omit it create live rows. TIMESTAMP
                // is passed through as a raw column type name.
                Create.Table("OrderGroup")
                    .WithColumn("ID").AsGuid().PrimaryKey()
                    .WithColumn("Name").AsString(150).NotNullable()
                    .WithColumn("Modified").AsDateTime().Nullable()
                    .WithColumn("Created").AsDateTime().Nullable()
                    .WithColumn("ModifiedBy").AsGuid().Nullable()
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();
            }

            // The foreign keys below sit inside this guard. If Order already exists, none of them
            // are created, even if some are missing.
            if (!Schema.Table("Order").Exists())
            {
                // DimOrderTypeID and DimProjectStatusID are NOT NULL with no default, so every
                // insert must supply values that exist in the referenced lookup tables.
                // Decimal(24, 6) keeps six fractional digits and leaves 18 for the integer part.
                Create.Table("Order")
                    .WithColumn("ID").AsGuid().PrimaryKey()
                    .WithColumn("DimOrderTypeID").AsString(15).NotNullable()
                    .WithColumn("SequenceNr").AsInt32().NotNullable().WithDefaultValue(0)
                    .WithColumn("Number").AsString(50).NotNullable()
                    .WithColumn("CustomerID").AsGuid().Nullable()
                    .WithColumn("CustomerContactPersonID").AsGuid().Nullable()
                    .WithColumn("HeaderTextID").AsGuid().Nullable()
                    .WithColumn("FooterTextID").AsGuid().Nullable()
                    .WithColumn("InternalNotesTextID").AsGuid().Nullable()
                    .WithColumn("StartDate").AsDateTime().Nullable()
                    .WithColumn("EndDate").AsDateTime().Nullable()
                    .WithColumn("Reference").AsString(150).Nullable()
                    .WithColumn("PaymentTermID").AsGuid().Nullable()
                    .WithColumn("ResponsiblePerson").AsString(150).Nullable()
                    .WithColumn("DimProjectStatusID").AsString(15).NotNullable()
                    .WithColumn("PostCost").AsDecimal(24, 6).NotNullable().WithDefaultValue(0)
                    .WithColumn("ContributionMargin").AsDecimal(24, 6).NotNullable().WithDefaultValue(0)
                    .WithColumn("DefaultVATRate").AsDecimal(24, 6).NotNullable().WithDefaultValue(0)
                    .WithColumn("PostPrice").AsDecimal(24, 6).NotNullable().WithDefaultValue(0)
                    .WithColumn("OfferDeadline").AsDateTime().Nullable()
                    .WithColumn("ParentID").AsGuid().Nullable()
                    .WithColumn("IsInvoiced").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("OrderGroupID").AsGuid().Nullable()
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("Created").AsDateTime().Nullable()
                    .WithColumn("Modified").AsDateTime().Nullable()
                    .WithColumn("ModifiedBy").AsGuid().Nullable()
                    .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();

                // Rule.None sets no cascade action, so deleting or re-keying a referenced row is
                // not propagated to Order.
                Create.ForeignKey().FromTable("Order").ForeignColumn("DimOrderTypeID").ToTable("DimOrderType").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
                Create.ForeignKey().FromTable("Order").ForeignColumn("CustomerID").ToTable("Customer").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
                Create.ForeignKey().FromTable("Order").ForeignColumn("CustomerContactPersonID").ToTable("CustomerContactPerson").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
                Create.ForeignKey().FromTable("Order").ForeignColumn("HeaderTextID").ToTable("Text").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
                Create.ForeignKey().FromTable("Order").ForeignColumn("FooterTextID").ToTable("Text").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
                Create.ForeignKey().FromTable("Order").ForeignColumn("InternalNotesTextID").ToTable("Text").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
                Create.ForeignKey().FromTable("Order").ForeignColumn("PaymentTermID").ToTable("PaymentTerm").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
                Create.ForeignKey().FromTable("Order").ForeignColumn("DimProjectStatusID").ToTable("DimProjectStatus").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
                Create.ForeignKey().FromTable("Order").ForeignColumn("ModifiedBy").ToTable("User").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
                // ParentID refers back to Order itself, so orders can nest. Without a cascade, a
                // parent that child rows still reference cannot simply be deleted.
                Create.ForeignKey().FromTable("Order").ForeignColumn("ParentID").ToTable("Order").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
                // This key works only because OrderGroup is created earlier in this method.
                Create.ForeignKey().FromTable("Order").ForeignColumn("OrderGroupID").ToTable("OrderGroup").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
            }

            // The column and its foreign key are added together. If the column already exists
            // without the key, the key is not added.
            if (!Schema.Table("OutgoingInvoice").Column("OrderID").Exists())
            {
                // The column is nullable, so existing rows get NULL and need no default value or
                // backfill.
                Alter.Table("OutgoingInvoice").AddColumn("OrderID").AsGuid().Nullable();
                Create.ForeignKey().FromTable("OutgoingInvoice").ForeignColumn("OrderID").ToTable("Order").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
            }

            // Timework gets the same optional link to Order as OutgoingInvoice, using the same
            // guard.
            if (!Schema.Table("Timework").Column("OrderID").Exists())
            {
                Alter.Table("Timework").AddColumn("OrderID").AsGuid().Nullable();
                Create.ForeignKey().FromTable("Timework").ForeignColumn("OrderID").ToTable("Order").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
            }

            // Budget now carries an OrderID alongside its ProjectID, which is made nullable
            // further down.
            if (!Schema.Table("Budget").Column("OrderID").Exists())
            {
                Alter.Table("Budget").AddColumn("OrderID").AsGuid().Nullable();
                Create.ForeignKey().FromTable("Budget").ForeignColumn("OrderID").ToTable("Order").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
            }

            if (!Schema.Table("Resource").Column("OrderID").Exists())
            {
                Alter.Table("Resource").AddColumn("OrderID").AsGuid().Nullable();
                Create.ForeignKey().FromTable("Resource").ForeignColumn("OrderID").ToTable("Order").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
            }

            // PostnrLevel and PostnrChapter get the same OrderID link and have their ProjectID
            // relaxed below.
            if (!Schema.Table("PostnrLevel").Column("OrderID").Exists())
            {
                Alter.Table("PostnrLevel").AddColumn("OrderID").AsGuid().Nullable();
                Create.ForeignKey().FromTable("PostnrLevel").ForeignColumn("OrderID").ToTable("Order").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
            }

            if (!Schema.Table("PostnrChapter").Column("OrderID").Exists())
            {
                Alter.Table("PostnrChapter").AddColumn("OrderID").AsGuid().Nullable();
                Create.ForeignKey().FromTable("PostnrChapter").ForeignColumn("OrderID").ToTable("Order").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
            }

            // Dropping NOT NULL on ProjectID lets a row be saved with only an OrderID. The guard
            // checks that the column exists, not its current nullability.
            if (Schema.Table("Budget").Column("ProjectID").Exists())
            {
                // AlterColumn restates the whole column definition, so the type is given again as
                // Guid.
                Alter.Table("Budget").AlterColumn("ProjectID").AsGuid().Nullable();
            }

            if (Schema.Table("OutgoingInvoice").Column("ProjectID").Exists())
            {
                Alter.Table("OutgoingInvoice").AlterColumn("ProjectID").AsGuid().Nullable();
            }

            if (Schema.Table("PostnrChapter").Column("ProjectID").Exists())
            {
                Alter.Table("PostnrChapter").AlterColumn("ProjectID").AsGuid().Nullable();
            }

            // PostNumberCover is only relaxed here. It receives no OrderID column in this
            // migration.
            if (Schema.Table("PostNumberCover").Column("ProjectID").Exists())
            {
                Alter.Table("PostNumberCover").AlterColumn("ProjectID").AsGuid().Nullable();
            }

            if (Schema.Table("PostnrLevel").Column("ProjectID").Exists())
            {
                Alter.Table("PostnrLevel").AlterColumn("ProjectID").AsGuid().Nullable();
            }

            // UserProject follows the same pattern: ProjectID is relaxed first, then OrderID is
            // added below.
            if (Schema.Table("UserProject").Column("ProjectID").Exists())
            {
                Alter.Table("UserProject").AlterColumn("ProjectID").AsGuid().Nullable();
            }

            // This is the last of the OrderID links, and Order must already exist for its foreign
            // key to be created.
            if (!Schema.Table("UserProject").Column("OrderID").Exists())
            {
                Alter.Table("UserProject").AddColumn("OrderID").AsGuid().Nullable();
                Create.ForeignKey().FromTable("UserProject").ForeignColumn("OrderID").ToTable("Order").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
            }
        }

        /// <summary>
        /// Nothing is reverted, so the added tables, columns and keys stay in place after a
        /// rollback.
        /// </summary>
        public override void Down()
        {
        }
    }
}
