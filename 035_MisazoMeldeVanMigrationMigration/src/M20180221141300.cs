/*
 * Replaces four lookup-table references on the AdditionNs8405, AdditionNs8406, AdditionNs8407 and
 * AdditionNs8415 tables with byte columns that hold numeric codes. It first drops the
 * StringOccurence function and all user-created table and view triggers. The conversion runs only
 * while the old DimAdditionReasonId column is still present. It follows a fixed order: drop the
 * foreign keys, rewrite the text codes as numbers, rename the columns, change their type to byte,
 * and finally delete the four Dim tables.
 */
using FluentMigrator;
using Dapper;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Migration.Migrations
{
	/// <summary>
	/// FluentMigrator records this number as the version and sorts by it, so this migration runs
	/// after 20180220155300.
	/// </summary>
	[Migration(20180221141300)]
	public class M20180221141300 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// object_id returns NULL when no object has that name, so on a database without the
			// function the drop is skipped.
			Execute.Sql(@"IF object_id('StringOccurence') IS NOT NULL DROP FUNCTION [dbo].[StringOccurence]");
			// Builds one batch with a DROP TRIGGER statement per trigger, with schema and name
			// quoted by QUOTENAME and statements separated by a carriage return, then runs it in a
			// single EXEC. is_ms_shipped = 0 leaves out system triggers. OBJECT_OR_COLUMN keeps
			// only triggers on tables and views, so database-level DDL triggers stay. With no
			// matching trigger, @sql stays empty and EXEC does nothing.
			Execute.Sql(@"DECLARE @sql NVARCHAR(MAX) = N'';
			SELECT @sql += 
				N'DROP TRIGGER ' + 
				QUOTENAME(OBJECT_SCHEMA_NAME(t.object_id)) + N'.' + 
				QUOTENAME(t.name) + N'; ' + NCHAR(13)
			FROM sys.triggers AS t
			WHERE t.is_ms_shipped = 0
			  AND t.parent_class_desc = N'OBJECT_OR_COLUMN';
			EXEC(@sql);");
			// Only this one column is checked. Once the rename below has run, the whole block is
			// skipped, and the other three tables and columns are assumed to be in the same old
			// state. Schema queries like this one run against the database while Up is being
			// built, before any statement queued above has executed.
			if (Schema.Table("AdditionNs8405").Column("DimAdditionReasonId").Exists())
			{
				// The sixteen foreign keys to the Dim tables are dropped before anything else.
				// Each Dim table is deleted at the end, and a referenced table cannot be dropped
				// while a constraint points at it. Dropping them also lets the columns take values
				// that are not rows of those tables.
				Delete.ForeignKey("FK_AdditionNS8405_DimAdditionCostBasisID_DimAdditionCostBasis_ID").OnTable("AdditionNs8405");
				Delete.ForeignKey("FK_AdditionNS8406_DimAdditionCostBasisID_DimAdditionCostBasis_ID").OnTable("AdditionNs8406");
				Delete.ForeignKey("FK_AdditionNS8407_DimAdditionCostBasisID_DimAdditionCostBasis_ID").OnTable("AdditionNs8407");
				Delete.ForeignKey("FK_AdditionNS8415_DimAdditionCostBasisID_DimAdditionCostBasis_ID").OnTable("AdditionNs8415");

				Delete.ForeignKey("FK_AdditionNS8405_DimAdditionCostSpecificationID_DimAdditionCostSpecification_ID").OnTable("AdditionNs8405");
				Delete.ForeignKey("FK_AdditionNS8406_DimAdditionCostSpecificationID_DimAdditionCostSpecification_ID").OnTable("AdditionNs8406");
				Delete.ForeignKey("FK_AdditionNS8407_DimAdditionCostSpecificationID_DimAdditionCostSpecification_ID").OnTable("AdditionNs8407");
				Delete.ForeignKey("FK_AdditionNS8415_DimAdditionCostSpecificationID_DimAdditionCostSpecification_ID").OnTable("AdditionNs8415");

				Delete.ForeignKey("FK_AdditionNS8405_DimAdditionPriceChangeID_DimAdditionPriceChange_ID").OnTable("AdditionNs8405");
				Delete.ForeignKey("FK_AdditionNS8406_DimAdditionPriceChangeID_DimAdditionPriceChange_ID").OnTable("AdditionNs8406");
				Delete.ForeignKey("FK_AdditionNS8407_DimAdditionPriceChangeID_DimAdditionPriceChange_ID").OnTable("AdditionNs8407");
				Delete.ForeignKey("FK_AdditionNS8415_DimAdditionPriceChangeID_DimAdditionPriceChange_ID").OnTable("AdditionNs8415");

				Delete.ForeignKey("FK_AdditionNS8405_DimAdditionReasonID_DimAdditionReason_ID").OnTable("AdditionNs8405");
				Delete.ForeignKey("FK_AdditionNS8406_DimAdditionReasonID_DimAdditionReason_ID").OnTable("AdditionNs8406");
				Delete.ForeignKey("FK_AdditionNS8407_DimAdditionReasonID_DimAdditionReason_ID").OnTable("AdditionNs8407");
				Delete.ForeignKey("FK_AdditionNS8415_DimAdditionReasonID_DimAdditionReason_ID").OnTable("AdditionNs8415");

				// The codes are rewritten while the columns are still text, so each number is
				// stored as its string form and becomes a real number only in the type change
				// further down. Cost basis numbers run on across the tables rather than
				// restarting: 1 and 2 in AdditionNs8405, 3 and 4 in AdditionNs8406, up to 7 and 8
				// in AdditionNs8415.
				Execute.Sql("update AdditionNs8405 set DimAdditionCostBasisId = 1 where DimAdditionCostBasisId = 'DEVIATION_NS8405'");
				Execute.Sql("update AdditionNs8405 set DimAdditionCostBasisId = 2 where DimAdditionCostBasisId = 'NEWORDER_NS8405'");
				// NULL becomes 0 in every column so that the NOT NULL change below succeeds. A row
				// holding any code not listed here keeps its text and makes the conversion to byte
				// fail.
				Execute.Sql("update AdditionNs8405 set DimAdditionCostBasisId = 0 where DimAdditionCostBasisId is null");

				Execute.Sql("update AdditionNs8406 set DimAdditionCostBasisId = 3 where DimAdditionCostBasisId = 'DEVIATION_NS8406'");
				Execute.Sql("update AdditionNs8406 set DimAdditionCostBasisId = 4 where DimAdditionCostBasisId = 'NEWORDER_NS8406'");
				Execute.Sql("update AdditionNs8406 set DimAdditionCostBasisId = 0 where DimAdditionCostBasisId is null");

				Execute.Sql("update AdditionNs8407 set DimAdditionCostBasisId = 5 where DimAdditionCostBasisId = 'DEVIATION_NS8407'");
				Execute.Sql("update AdditionNs8407 set DimAdditionCostBasisId = 6 where DimAdditionCostBasisId = 'NEWORDER_NS8407'");
				Execute.Sql("update AdditionNs8407 set DimAdditionCostBasisId = 0 where DimAdditionCostBasisId is null");

				Execute.Sql("update AdditionNs8415 set DimAdditionCostBasisId = 7 where DimAdditionCostBasisId = 'DEVIATION_NS8415'");
				Execute.Sql("update AdditionNs8415 set DimAdditionCostBasisId = 8 where DimAdditionCostBasisId = 'NEWORDER_NS8415'");
				Execute.Sql("update AdditionNs8415 set DimAdditionCostBasisId = 0 where DimAdditionCostBasisId is null");

				// Unlike the other three columns, cost specification uses the same two numbers in
				// every table: ADDED is 1 and NOTADDED is 2.
				Execute.Sql("update AdditionNs8405 set DimAdditionCostSpecificationId = 1 where DimAdditionCostSpecificationId = 'ADDED'");
				Execute.Sql("update AdditionNs8405 set DimAdditionCostSpecificationId = 2 where DimAdditionCostSpecificationId = 'NOTADDED'");
				Execute.Sql("update AdditionNs8405 set DimAdditionCostSpecificationId = 0 where DimAdditionCostSpecificationId is null");

				Execute.Sql("update AdditionNs8406 set DimAdditionCostSpecificationId = 1 where DimAdditionCostSpecificationId = 'ADDED'");
				Execute.Sql("update AdditionNs8406 set DimAdditionCostSpecificationId = 2 where DimAdditionCostSpecificationId = 'NOTADDED'");
				Execute.Sql("update AdditionNs8406 set DimAdditionCostSpecificationId = 0 where DimAdditionCostSpecificationId is null");

				Execute.Sql("update AdditionNs8407 set DimAdditionCostSpecificationId = 1 where DimAdditionCostSpecificationId = 'ADDED'");
				Execute.Sql("update AdditionNs8407 set DimAdditionCostSpecificationId = 2 where DimAdditionCostSpecificationId = 'NOTADDED'");
				Execute.Sql("update AdditionNs8407 set DimAdditionCostSpecificationId = 0 where DimAdditionCostSpecificationId is null");

				Execute.Sql("update AdditionNs8415 set DimAdditionCostSpecificationId = 1 where DimAdditionCostSpecificationId = 'ADDED'");
				Execute.Sql("update AdditionNs8415 set DimAdditionCostSpecificationId = 2 where DimAdditionCostSpecificationId = 'NOTADDED'");
				Execute.Sql("update AdditionNs8415 set DimAdditionCostSpecificationId = 0 where DimAdditionCostSpecificationId is null");

				// Price change numbering also runs on across tables, but the number of codes
				// differs. There are three here, the third being OFFER, and three in
				// AdditionNs8406, the third being MIXED. AdditionNs8407 and AdditionNs8415 have
				// two each, ending at 10.
				Execute.Sql("update AdditionNs8405 set DimAdditionPriceChangeId = 1 where DimAdditionPriceChangeId = 'NEGOTIATION_NS8405'");
				Execute.Sql("update AdditionNs8405 set DimAdditionPriceChangeId = 2 where DimAdditionPriceChangeId = 'REALCOST_NS8405'");
				Execute.Sql("update AdditionNs8405 set DimAdditionPriceChangeId = 3 where DimAdditionPriceChangeId = 'OFFER_NS8405'");
				Execute.Sql("update AdditionNs8405 set DimAdditionPriceChangeId = 0 where DimAdditionPriceChangeId is null");

				Execute.Sql("update AdditionNs8406 set DimAdditionPriceChangeId = 4 where DimAdditionPriceChangeId = 'NEGOTIATION_NS8406'");
				Execute.Sql("update AdditionNs8406 set DimAdditionPriceChangeId = 5 where DimAdditionPriceChangeId = 'REALCOST_NS8406'");
				Execute.Sql("update AdditionNs8406 set DimAdditionPriceChangeId = 6 where DimAdditionPriceChangeId = 'MIXED_NS8406'");
				Execute.Sql("update AdditionNs8406 set DimAdditionPriceChangeId = 0 where DimAdditionPriceChangeId is null");

				Execute.Sql("update AdditionNs8407 set DimAdditionPriceChangeId = 7 where DimAdditionPriceChangeId = 'NEGOTIATION_NS8407'");
				Execute.Sql("update AdditionNs8407 set DimAdditionPriceChangeId = 8 where DimAdditionPriceChangeId = 'REALCOST_NS8407'");
				Execute.Sql("update AdditionNs8407 set DimAdditionPriceChangeId = 0 where DimAdditionPriceChangeId is null");

				Execute.Sql("update AdditionNs8415 set DimAdditionPriceChangeId = 9 where DimAdditionPriceChangeId = 'NEGOTIATION_NS8415'");
				Execute.Sql("update AdditionNs8415 set DimAdditionPriceChangeId = 10 where DimAdditionPriceChangeId = 'REALCOST_NS8415'");
				Execute.Sql("update AdditionNs8415 set DimAdditionPriceChangeId = 0 where DimAdditionPriceChangeId is null");

				// Reason numbering runs on in the same way, from 1 in AdditionNs8405 to 10 in
				// AdditionNs8415.
				Execute.Sql("update AdditionNs8405 set DimAdditionReasonId = 1 where DimAdditionReasonId = 'DEVIATION_NS8405'");
				Execute.Sql("update AdditionNs8405 set DimAdditionReasonId = 2 where DimAdditionReasonId = 'DELAY_NS8405'");
				Execute.Sql("update AdditionNs8405 set DimAdditionReasonId = 0 where DimAdditionReasonId is null");

				Execute.Sql("update AdditionNs8406 set DimAdditionReasonId = 3 where DimAdditionReasonId = 'DEVIATION_NS8406'");
				Execute.Sql("update AdditionNs8406 set DimAdditionReasonId = 4 where DimAdditionReasonId = 'DELAY_NS8406'");
				Execute.Sql("update AdditionNs8406 set DimAdditionReasonId = 0 where DimAdditionReasonId is null");

				Execute.Sql("update AdditionNs8407 set DimAdditionReasonId = 5 where DimAdditionReasonId = 'DEVIATION_NS8407'");
				Execute.Sql("update AdditionNs8407 set DimAdditionReasonId = 6 where DimAdditionReasonId = 'DELAY_NS8407'");
				// AdditionNs8407 is the only table with four reason codes, which is why
				// AdditionNs8415 starts at 9.
				Execute.Sql("update AdditionNs8407 set DimAdditionReasonId = 7 where DimAdditionReasonId = 'WARNING1_NS8407'");
				Execute.Sql("update AdditionNs8407 set DimAdditionReasonId = 8 where DimAdditionReasonId = 'WARNING2_NS8407'");
				Execute.Sql("update AdditionNs8407 set DimAdditionReasonId = 0 where DimAdditionReasonId is null");

				Execute.Sql("update AdditionNs8415 set DimAdditionReasonId = 9 where DimAdditionReasonId = 'DEVIATION_NS8415'");
				Execute.Sql("update AdditionNs8415 set DimAdditionReasonId = 10 where DimAdditionReasonId = 'DELAY_NS8415'");
				Execute.Sql("update AdditionNs8415 set DimAdditionReasonId = 0 where DimAdditionReasonId is null");

				// The renames come after all updates, which still use the old column names, and
				// before the type changes, which use the new ones.
				Rename.Column("DimAdditionCostBasisId").OnTable("AdditionNs8405").To("AdditionCostBasis");
				Rename.Column("DimAdditionCostBasisId").OnTable("AdditionNs8406").To("AdditionCostBasis");
				Rename.Column("DimAdditionCostBasisId").OnTable("AdditionNs8407").To("AdditionCostBasis");
				Rename.Column("DimAdditionCostBasisId").OnTable("AdditionNs8415").To("AdditionCostBasis");

				Rename.Column("DimAdditionCostSpecificationId").OnTable("AdditionNs8405").To("AdditionCostSpecification");
				Rename.Column("DimAdditionCostSpecificationId").OnTable("AdditionNs8406").To("AdditionCostSpecification");
				Rename.Column("DimAdditionCostSpecificationId").OnTable("AdditionNs8407").To("AdditionCostSpecification");
				Rename.Column("DimAdditionCostSpecificationId").OnTable("AdditionNs8415").To("AdditionCostSpecification");

				Rename.Column("DimAdditionPriceChangeId").OnTable("AdditionNs8405").To("AdditionPriceChange");
				Rename.Column("DimAdditionPriceChangeId").OnTable("AdditionNs8406").To("AdditionPriceChange");
				Rename.Column("DimAdditionPriceChangeId").OnTable("AdditionNs8407").To("AdditionPriceChange");
				Rename.Column("DimAdditionPriceChangeId").OnTable("AdditionNs8415").To("AdditionPriceChange");

				Rename.Column("DimAdditionReasonId").OnTable("AdditionNs8405").To("AdditionReason");
				Rename.Column("DimAdditionReasonId").OnTable("AdditionNs8406").To("AdditionReason");
				Rename.Column("DimAdditionReasonId").OnTable("AdditionNs8407").To("AdditionReason");
				Rename.Column("DimAdditionReasonId").OnTable("AdditionNs8415").To("AdditionReason");

				// AsByte maps to tinyint on SQL Server, range 0 to 255, which holds every number
				// assigned above, the largest being 10. The stored text '10', for example,
				// converts to the byte 10.
				Alter.Table("AdditionNs8405").AlterColumn("AdditionCostBasis").AsByte().NotNullable();
				Alter.Table("AdditionNs8406").AlterColumn("AdditionCostBasis").AsByte().NotNullable();
				Alter.Table("AdditionNs8407").AlterColumn("AdditionCostBasis").AsByte().NotNullable();
				Alter.Table("AdditionNs8415").AlterColumn("AdditionCostBasis").AsByte().NotNullable();

				Alter.Table("AdditionNs8405").AlterColumn("AdditionCostSpecification").AsByte().NotNullable();
				Alter.Table("AdditionNs8406").AlterColumn("AdditionCostSpecification").AsByte().NotNullable();
				Alter.Table("AdditionNs8407").AlterColumn("AdditionCostSpecification").AsByte().NotNullable();
				Alter.Table("AdditionNs8415").AlterColumn("AdditionCostSpecification").AsByte().NotNullable();

				Alter.Table("AdditionNs8405").AlterColumn("AdditionPriceChange").AsByte().NotNullable();
				Alter.Table("AdditionNs8406").AlterColumn("AdditionPriceChange").AsByte().NotNullable();
				Alter.Table("AdditionNs8407").AlterColumn("AdditionPriceChange").AsByte().NotNullable();
				Alter.Table("AdditionNs8415").AlterColumn("AdditionPriceChange").AsByte().NotNullable();

				Alter.Table("AdditionNs8405").AlterColumn("AdditionReason").AsByte().NotNullable();
				Alter.Table("AdditionNs8406").AlterColumn("AdditionReason").AsByte().NotNullable();
				Alter.Table("AdditionNs8407").AlterColumn("AdditionReason").AsByte().NotNullable();
				Alter.Table("AdditionNs8415").AlterColumn("AdditionReason").AsByte().NotNullable();
				// ############################################################################ DELETE DIM TABLES
				Delete.Table("DimAdditionCostBasis");
				Delete.Table("DimAdditionCostSpecification");
				Delete.Table("DimAdditionPriceChange");
				Delete.Table("DimAdditionReason");
			}
		}

		public override void Down()
		{
		}
	}
}
