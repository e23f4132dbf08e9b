/*
 * Creates the InvoicingPlan table, keyed by a GUID ID and tied to Project through ProjectID, only
 * when the table is missing. The table is created before the foreign key because the constraint
 * needs the ProjectID column. Down makes no changes, so a rollback leaves the table in place.
 */
using System;
using System.Data;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

/// <summary>
/// Migration script for adding InvoicingPlan table
/// </summary>
[Migration(20140701102045L)]
public class M20140701102045 : FluentMigrator.Migration
{
    public override void Up()
    {
        if (!Schema.Table("InvoicingPlan").Exists())
        {
            // PeriodAmount as decimal(24, 6) holds 18 digits before the point and 6 after.
            // RowVersion is a TIMESTAMP the server fills in, so inserts need not supply it even
            // though it is not nullable.
            Create.Table("InvoicingPlan")
                .WithColumn("ID")
                .AsGuid()
                .PrimaryKey()
                .WithColumn("ProjectID")
                .AsGuid()
                .NotNullable()
                .WithColumn("SequenceNr")
                .AsInt32()
                .NotNullable()
                .WithColumn("IsClosing")
                .AsBoolean()
                .NotNullable()
                .WithColumn("Period")
                .AsInt32()
                .NotNullable()
                .WithColumn("PeriodAmount")
                .AsDecimal(24, 6)
                .NotNullable()
                .WithDefaultValue(0)
                .WithColumn("Notes")
                .AsString(Int32.MaxValue)
                .Nullable()
                .WithColumn("IsDeleted")
                .AsBoolean()
                .NotNullable()
                .WithDefaultValue(false)
                .WithColumn("Created")
                .AsDateTime()
                .Nullable()
                .WithColumn("Modified")
                .AsDateTime()
                .Nullable()
                .WithColumn("ModifiedBy")
                .AsGuid()
                .Nullable()
                .WithColumn("RowVersion")
                .AsCustom("TIMESTAMP")
                .NotNullable();

            // Rule.None makes the database refuse to delete or re-key a Project row that a plan
            // still references, rather than cascading. The Project table must already exist when
            // this runs.
            Create.ForeignKey()
                .FromTable("InvoicingPlan")
                .ForeignColumn("ProjectID")
                .ToTable("Project")
                .PrimaryColumn("ID")
                .OnDeleteOrUpdate(Rule.None);
        }
    }

    public override void Down()
    {
    }
}
