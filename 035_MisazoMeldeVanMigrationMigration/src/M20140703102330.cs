/*
 * Replaces the single Notes column of InvoicingPlan with separate ExternalNotes and InternalNotes
 * columns, each guarded by an existence check so a rerun skips finished steps.
 */
using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

/// <summary>
/// Migration script for InvoicingPlan records
/// </summary>
[Migration(20140703102330L)]
public class M20140703102330 : FluentMigrator.Migration
{
    public override void Up()
    {
        // If InvoicingPlan does not exist yet, every step is skipped.
        if (Schema.Table("InvoicingPlan").Exists())
        {
            if (!Schema.Table("InvoicingPlan").Column("ExternalNotes").Exists())
            {
                Alter.Table("InvoicingPlan")
                    .AddColumn("ExternalNotes")
                    .AsString(Int32.MaxValue)
                    .Nullable();
            }

            if (!Schema.Table("InvoicingPlan").Column("InternalNotes").Exists())
            {
                Alter.Table("InvoicingPlan")
                    .AddColumn("InternalNotes")
                    .AsString(Int32.MaxValue)
                    .Nullable();
            }

            // The drop runs after the two new columns are added. It discards whatever Notes held.
            if (Schema.Table("InvoicingPlan").Column("Notes").Exists())
            {
                Delete.Column("Notes")
                    .FromTable("InvoicingPlan");
            }
        }
    }

    public override void Down()
    {
    }
}
