/*
 * Widens text and binary columns across many application tables to the SQL Server MAX types and
 * adds a log table if one is missing. The runner calls Up when applying this migration. Up changes
 * each column with its own Alter statement and then runs a guarded Create for the Logging table.
 * Down makes no schema change.
 */
using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// FluentMigrator orders migrations by this version number and records it once applied, so the
    /// class runs only on databases that have not yet stored that version.
    /// </summary>
    [Migration(20130502204246)]
    public class M20130502204246 : FluentMigrator.Migration
    {
        /// <summary>
        /// The column changes come first and have no guard, so each named table and column must
        /// already exist or that statement fails.
        /// </summary>
        public override void Up()
        {
            // AsCustom passes the type text straight to the database, so NVARCHAR(MAX) is written
            // in SQL Server syntax. Because AlterColumn restates the whole column definition, each
            // line also states the column's nullability.
            Alter.Table("tbl_AccompanyLetter").AlterColumn("Letter1").AsCustom("NVARCHAR(MAX)").Nullable();
            Alter.Table("tbl_AccompanyLetter").AlterColumn("Letter2").AsCustom("NVARCHAR(MAX)").Nullable();

            Alter.Table("tbl_Addition").AlterColumn("Comments").AsCustom("NVARCHAR(MAX)").Nullable();
            Alter.Table("tbl_Addition").AlterColumn("DeadlineDelayReason").AsCustom("NVARCHAR(MAX)").Nullable();
            Alter.Table("tbl_Addition").AlterColumn("Notes").AsCustom("NVARCHAR(MAX)").Nullable();

            Alter.Table("tbl_Budget").AlterColumn("WorkCodeDescription").AsCustom("NVARCHAR(MAX)").Nullable();

            Alter.Table("tbl_BudgetDescription").AlterColumn("Text").AsCustom("NVARCHAR(MAX)").Nullable();

            // Name is made NOT NULL, so the alter fails if any existing row holds a null in this
            // column.
            Alter.Table("tbl_BudgetDescriptionIndex").AlterColumn("Name").AsCustom("NVARCHAR(MAX)").NotNullable();
            Alter.Table("tbl_BudgetDescriptionIndex").AlterColumn("Value").AsCustom("NVARCHAR(MAX)").Nullable();

            Alter.Table("tbl_BudgetItem").AlterColumn("Text").AsCustom("NVARCHAR(MAX)").Nullable();

            Alter.Table("tbl_BudgetXML").AlterColumn("AdditionalCodeText").AsCustom("NVARCHAR(MAX)").Nullable();
            Alter.Table("tbl_BudgetXML").AlterColumn("WorkCodeText").AsCustom("NVARCHAR(MAX)").Nullable();

            Alter.Table("tbl_Calculation").AlterColumn("Notes").AsCustom("NVARCHAR(MAX)").Nullable();
            Alter.Table("tbl_Calculation").AlterColumn("ResourceNotes").AsCustom("NVARCHAR(MAX)").Nullable();

            // Columns holding bytes, such as Logo, ImageData and FileBody, use VARBINARY(MAX)
            // instead of NVARCHAR(MAX).
            Alter.Table("tbl_Company").AlterColumn("Logo").AsCustom("VARBINARY(MAX)").Nullable();

            Alter.Table("tbl_CostGroup").AlterColumn("Description").AsCustom("NVARCHAR(MAX)").Nullable();

            Alter.Table("tbl_Customer").AlterColumn("Notes").AsCustom("NVARCHAR(MAX)").Nullable();

            Alter.Table("tbl_CustomerContactPerson").AlterColumn("Notes").AsCustom("NVARCHAR(MAX)").Nullable();

            // FileBody stays NOT NULL, like ReportText.Text, so rows without file content would
            // block this change.
            Alter.Table("tbl_Document").AlterColumn("FileBody").AsCustom("VARBINARY(MAX)").NotNullable();

            Alter.Table("tbl_FeeCode").AlterColumn("Description").AsCustom("NVARCHAR(MAX)").Nullable();

            Alter.Table("tbl_Logbook").AlterColumn("Activities").AsCustom("NVARCHAR(MAX)").Nullable();
            Alter.Table("tbl_Logbook").AlterColumn("WeatherDescription").AsCustom("NVARCHAR(MAX)").Nullable();

            Alter.Table("tbl_Offer").AlterColumn("Notes").AsCustom("NVARCHAR(MAX)").Nullable();

            Alter.Table("tbl_OutgoingInvoice").AlterColumn("GeneralNotes").AsCustom("NVARCHAR(MAX)").Nullable();
            Alter.Table("tbl_OutgoingInvoice").AlterColumn("InvoiceNotes").AsCustom("NVARCHAR(MAX)").Nullable();

            Alter.Table("tbl_OutgoingInvoiceItem").AlterColumn("BudgetDescription").AsCustom("NVARCHAR(MAX)").Nullable();
            Alter.Table("tbl_OutgoingInvoiceItem").AlterColumn("Notes").AsCustom("NVARCHAR(MAX)").Nullable();

            Alter.Table("tbl_OutgoingInvoiceSubItem").AlterColumn("ResourceName").AsCustom("NVARCHAR(MAX)").Nullable();

            Alter.Table("tbl_Picture").AlterColumn("ImageData").AsCustom("VARBINARY(MAX)").Nullable();

            Alter.Table("tbl_ProductionPlan").AlterColumn("TaskDescription").AsCustom("NVARCHAR(MAX)").Nullable();

            Alter.Table("tbl_ReportText").AlterColumn("Text").AsCustom("NVARCHAR(MAX)").NotNullable();

            Alter.Table("tbl_Resource").AlterColumn("Notes").AsCustom("NVARCHAR(MAX)").Nullable();

            Alter.Table("tbl_Subcontractor").AlterColumn("Notes").AsCustom("NVARCHAR(MAX)").Nullable();

            Alter.Table("tbl_Text").AlterColumn("Plain").AsCustom("NVARCHAR(MAX)").Nullable();
            Alter.Table("tbl_Text").AlterColumn("Rtf").AsCustom("NVARCHAR(MAX)").Nullable();

            Alter.Table("tbl_Timework").AlterColumn("Notes").AsCustom("NVARCHAR(MAX)").Nullable();

            Alter.Table("tbl_WorkCode").AlterColumn("Description").AsCustom("NVARCHAR(MAX)").Nullable();
            Alter.Table("tbl_WorkCode").AlterColumn("Name").AsCustom("NVARCHAR(MAX)").Nullable();
            Alter.Table("tbl_WorkCode").AlterColumn("UnderText").AsCustom("NVARCHAR(MAX)").Nullable();

            Alter.Table("tbl_WorkCodeDescription").AlterColumn("Description").AsCustom("NVARCHAR(MAX)").Nullable();

            Alter.Table("tbl_WorkerAddress").AlterColumn("AddressData").AsCustom("NVARCHAR(MAX)").Nullable();

            // The existence check lets this step pass when a Logging table is already present. In
            // that case the existing table is kept as it is, and its columns are not compared with
            // the definition below.
            if (!Schema.Table("Logging").Exists())
            {
                // ID is an identity primary key, so inserts supply only the other columns.
                // Timestamp is the one required value. Message, Exception and Stacktrace request
                // Int32.MaxValue as their size, unlike the bounded Origin and Level.
                Create.Table("Logging")
                    .WithColumn("ID").AsInt32().PrimaryKey().Identity()
                    .WithColumn("Timestamp").AsDateTime().NotNullable()
                    .WithColumn("Origin").AsString(100).Nullable()
                    .WithColumn("Level").AsString(50).Nullable()
                    .WithColumn("Message").AsString(Int32.MaxValue).Nullable()
                    .WithColumn("Exception").AsString(Int32.MaxValue).Nullable()
                    .WithColumn("Stacktrace").AsString(Int32.MaxValue).Nullable();
            }
        }

        /// <summary>
        /// With this body empty, rolling back leaves the widened column types and the Logging table
        /// in place.
        /// </summary>
        public override void Down()
        {
        }
    }
}
