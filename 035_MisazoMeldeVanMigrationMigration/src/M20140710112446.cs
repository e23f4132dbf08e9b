/*
 * Adds nullable columns to the three tables AdditionNS8405, AdditionNS8415 and AdditionNS8407.
 * AdditionNS8405 gains four columns. The other two tables gain the same four plus
 * OfferActualPeriod and Reference, six each. Each table block runs only if that table exists, and
 * each column is added only if it is not already present. So a partly applied schema or a rerun
 * adds just the missing pieces, and a missing table is skipped rather than failing. Down makes no
 * changes.
 */
using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

/// <summary>
/// Migration script adding deadline delay reason and pages colums
/// </summary>
[Migration(20140710112446L)]
public class M20140710112446 : FluentMigrator.Migration
{
    public override void Up()
    {
        // The blocks for the three tables are independent, so one absent table does not stop the
        // others from being altered.
        if (Schema.Table("AdditionNS8405").Exists())
        {
            // Every added column is nullable, so rows already in the table get NULL and need no
            // default value. DeadlineDelayReason uses the Int32.MaxValue length, the largest
            // string size the column can take.
            if (!Schema.Table("AdditionNS8405").Column("DeadlineDelayReason").Exists())
            {
                Alter.Table("AdditionNS8405")
                    .AddColumn("DeadlineDelayReason")
                    .AsString(Int32.MaxValue)
                    .Nullable();
            }
            // Pages is a nullable integer, so existing rows stay NULL until a page count is
            // stored.
            if (!Schema.Table("AdditionNS8405").Column("Pages").Exists())
            {
                Alter.Table("AdditionNS8405")
                    .AddColumn("Pages")
                    .AsInt32()
                    .Nullable();
            }
            // AdditionalOrderNr is a string limited to 50 characters, so longer order numbers
            // would be rejected or cut off by the database.
            if (!Schema.Table("AdditionNS8405").Column("AdditionalOrderNr").Exists())
            {
                Alter.Table("AdditionNS8405")
                    .AddColumn("AdditionalOrderNr")
                    .AsString(50)
                    .Nullable();
            }
            // AdditionalOrderDate holds a date and time and stays NULL on existing rows.
            if (!Schema.Table("AdditionNS8405").Column("AdditionalOrderDate").Exists())
            {
                Alter.Table("AdditionNS8405")
                    .AddColumn("AdditionalOrderDate")
                    .AsDateTime()
                    .Nullable();
            }
        }

        // AdditionNS8415 gets the AdditionNS8405 set plus OfferActualPeriod (50 characters) and
        // Reference (300 characters).
        if (Schema.Table("AdditionNS8415").Exists())
        {
            if (!Schema.Table("AdditionNS8415").Column("DeadlineDelayReason").Exists())
            {
                Alter.Table("AdditionNS8415")
                    .AddColumn("DeadlineDelayReason")
                    .AsString(Int32.MaxValue)
                    .Nullable();
            }

            // OfferActualPeriod is stored as text of up to 50 characters, not as a date or number.
            if (!Schema.Table("AdditionNS8415").Column("OfferActualPeriod").Exists())
            {
                Alter.Table("AdditionNS8415")
                    .AddColumn("OfferActualPeriod")
                    .AsString(50)
                    .Nullable();
            }
            if (!Schema.Table("AdditionNS8415").Column("Pages").Exists())
            {
                Alter.Table("AdditionNS8415")
                    .AddColumn("Pages")
                    .AsInt32()
                    .Nullable();
            }
            if (!Schema.Table("AdditionNS8415").Column("AdditionalOrderNr").Exists())
            {
                Alter.Table("AdditionNS8415")
                    .AddColumn("AdditionalOrderNr")
                    .AsString(50)
                    .Nullable();
            }
            if (!Schema.Table("AdditionNS8415").Column("AdditionalOrderDate").Exists())
            {
                Alter.Table("AdditionNS8415")
                    .AddColumn("AdditionalOrderDate")
                    .AsDateTime()
                    .Nullable();
            }

            // Reference allows up to 300 characters, wider than the 50-character order number.
            if (!Schema.Table("AdditionNS8415").Column("Reference").Exists())
            {
                Alter.Table("AdditionNS8415")
                    .AddColumn("Reference")
                    .AsString(300)
                    .Nullable();
            }
        }
            
        // AdditionNS8407 receives the same six columns, with the same types and lengths, as
        // AdditionNS8415.
        if (Schema.Table("AdditionNS8407").Exists())
        {
            if (!Schema.Table("AdditionNS8407").Column("DeadlineDelayReason").Exists())
            {
                Alter.Table("AdditionNS8407")
                    .AddColumn("DeadlineDelayReason")
                    .AsString(Int32.MaxValue)
                    .Nullable();
            }

            if (!Schema.Table("AdditionNS8407").Column("OfferActualPeriod").Exists())
            {
                Alter.Table("AdditionNS8407")
                    .AddColumn("OfferActualPeriod")
                    .AsString(50)
                    .Nullable();
            }
            if (!Schema.Table("AdditionNS8407").Column("Pages").Exists())
            {
                Alter.Table("AdditionNS8407")
                    .AddColumn("Pages")
                    .AsInt32()
                    .Nullable();
            }
            if (!Schema.Table("AdditionNS8407").Column("AdditionalOrderNr").Exists())
            {
                Alter.Table("AdditionNS8407")
                    .AddColumn("AdditionalOrderNr")
                    .AsString(50)
                    .Nullable();
            }
            if (!Schema.Table("AdditionNS8407").Column("AdditionalOrderDate").Exists())
            {
                Alter.Table("AdditionNS8407")
                    .AddColumn("AdditionalOrderDate")
                    .AsDateTime()
                    .Nullable();
            }

            if (!Schema.Table("AdditionNS8407").Column("Reference").Exists())
            {
                Alter.Table("AdditionNS8407")
                    .AddColumn("Reference")
                    .AsString(300)
                    .Nullable();
            }
        }
    }

    public override void Down()
    {
    }
}
