/*
 * Moves each document's owner link from the ObjectID and ObjectName columns on Document into three
 * link tables, one for each kind of owner. Up first creates ProjectDocument,
 * BudgetCorrectionDocument and AdditionDocument where they are missing. Each table has a GUID key
 * and foreign keys to its owner table and to Document. Then, only while Document still has
 * ObjectID, it copies each owner reference into the matching table and drops both old columns.
 * Down does nothing.
 */
using System;
using System.Linq;
using FluentMigrator;
using FluentMigrator.Expressions;
using System.Data;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20141202110239)]
	public class M20141202110239 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// Each table and its two foreign keys are created together, so an existing table is
			// left untouched and its keys are not added again.
			if (!this.Schema.Table("ProjectDocument").Exists()) {
				Create.Table("ProjectDocument")
					.WithColumn("ID").AsGuid().PrimaryKey()
					.WithColumn("ProjectID").AsGuid().NotNullable()
					.WithColumn("DocumentID").AsGuid().NotNullable()
					.WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
					.WithColumn("Created").AsDateTime().Nullable()
					.WithColumn("Modified").AsDateTime().Nullable()
					.WithColumn("ModifiedBy").AsGuid().Nullable()
					.WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();

				// Foreign keys
				Create.ForeignKey()
					.FromTable("ProjectDocument")
					.ForeignColumn("ProjectID")
					.ToTable("Project")
					.PrimaryColumn("ID")
					.OnDeleteOrUpdate(Rule.None);
				Create.ForeignKey()
					.FromTable("ProjectDocument")
					.ForeignColumn("DocumentID")
					.ToTable("Document")
					.PrimaryColumn("ID")
					.OnDeleteOrUpdate(Rule.None);
			}

			if (!this.Schema.Table("BudgetCorrectionDocument").Exists()) {
				Create.Table("BudgetCorrectionDocument")
					.WithColumn("ID").AsGuid().PrimaryKey()
					.WithColumn("BudgetCorrectionID").AsGuid().NotNullable()
					.WithColumn("DocumentID").AsGuid().NotNullable()
					.WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
					.WithColumn("Created").AsDateTime().Nullable()
					.WithColumn("Modified").AsDateTime().Nullable()
					.WithColumn("ModifiedBy").AsGuid().Nullable()
					.WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();

				// Foreign keys
				Create.ForeignKey()
					.FromTable("BudgetCorrectionDocument")
					.ForeignColumn("BudgetCorrectionID")
					.ToTable("BudgetCorrection")
					.PrimaryColumn("ID")
					.OnDeleteOrUpdate(Rule.None);
				Create.ForeignKey()
					.FromTable("BudgetCorrectionDocument")
					.ForeignColumn("DocumentID")
					.ToTable("Document")
					.PrimaryColumn("ID")
					.OnDeleteOrUpdate(Rule.None);
			}

			if (!this.Schema.Table("AdditionDocument").Exists()) {
				Create.Table("AdditionDocument")
					.WithColumn("ID").AsGuid().PrimaryKey()
					.WithColumn("AdditionID").AsGuid().NotNullable()
					.WithColumn("DocumentID").AsGuid().NotNullable()
					.WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
					.WithColumn("Created").AsDateTime().Nullable()
					.WithColumn("Modified").AsDateTime().Nullable()
					.WithColumn("ModifiedBy").AsGuid().Nullable()
					.WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();

				// Foreign keys
				Create.ForeignKey()
					.FromTable("AdditionDocument")
					.ForeignColumn("AdditionID")
					.ToTable("Addition")
					.PrimaryColumn("ID")
					.OnDeleteOrUpdate(Rule.None);
				Create.ForeignKey()
					.FromTable("AdditionDocument")
					.ForeignColumn("DocumentID")
					.ToTable("Document")
					.PrimaryColumn("ID")
					.OnDeleteOrUpdate(Rule.None);
			}

			// Guarding on ObjectID makes a rerun skip the copy, since that column is gone after
			// the first run.
			if (this.Schema.Table("Document").Column("ObjectID").Exists()) {
				// Rows with ObjectName 'Order' are also linked to projects. The inner join keeps
				// only documents whose ObjectID matches an existing Project, so other documents
				// get no row here.
				Execute.Sql(@"insert into ProjectDocument([ID], [ProjectID], [DocumentID], [Created], [IsDeleted])
					select newid(), d.ObjectID, d.ID, getdate(), 0 from [Document] d
					inner join Project p on p.ID = d.ObjectID
					where d.ObjectName = 'Project' or d.ObjectName = 'Order'");
				// Each link row gets a fresh newid() key, the current time as Created, and
				// IsDeleted set to 0.
				Execute.Sql(@"insert into BudgetCorrectionDocument([ID], [BudgetCorrectionID], [DocumentID], [Created], [IsDeleted])
					select newid(), d.ObjectID, d.ID, getdate(), 0 from [Document] d
					inner join BudgetCorrection bc on bc.ID = d.ObjectID
					where d.ObjectName = 'BudgetCorrection'");
				Execute.Sql(@"insert into AdditionDocument([ID], [AdditionID], [DocumentID], [Created], [IsDeleted])
					select newid(), d.ObjectID, d.ID, getdate(), 0 from [Document] d
					inner join Addition a on a.ID = d.ObjectID
					where d.ObjectName = 'Addition'");

				// The columns are dropped only after all three inserts have read them. A document
				// whose ObjectName matches none of the four names has no link row and loses its
				// owner reference here.
				Delete.Column("ObjectID").FromTable("Document");
				Delete.Column("ObjectName").FromTable("Document");
			}
		}

		/// <summary>
		/// Down is empty, so rolling back keeps the new tables and does not restore the dropped
		/// columns.
		/// </summary>
		public override void Down()
		{
		}

	}
}
