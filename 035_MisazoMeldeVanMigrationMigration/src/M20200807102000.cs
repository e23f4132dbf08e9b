/*
 * Folds the BudgetMeasurement header table into its item rows. Header fields are copied onto each
 * BudgetMeasurementItem, extra items are added where quantities or attachments would otherwise be
 * lost, and then the header tables are dropped. The item tables are renamed without the Budget
 * prefix, and every user-defined table or view trigger in the database is dropped. All of this
 * sits behind a check on BudgetMeasurement, which this migration deletes, so a second run does
 * nothing.
 */
using FluentMigrator;
using System.Data;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20200807102000, TransactionBehavior.None)]
    public class M20200807102000 : FluentMigrator.Migration
    {
        public override void Up()
        {
			if (Schema.Table("BudgetMeasurement").Exists())
			{
				// The new header columns start out nullable because existing rows have no values
				// yet; the required ones become NOT NULL only after the copy below.
				Create.Column("BudgetId").OnTable("BudgetMeasurementItem").AsGuid().Nullable();
				Create.ForeignKey().FromTable("BudgetMeasurementItem").ForeignColumn("BudgetId").ToTable("Budget").PrimaryColumn("Id").OnDeleteOrUpdate(Rule.None);
				Create.Column("SequenceNr").OnTable("BudgetMeasurementItem").AsInt32().Nullable();
				Create.Column("Date").OnTable("BudgetMeasurementItem").AsDateTime().Nullable();
				Create.Column("MeasurementType").OnTable("BudgetMeasurementItem").AsByte().Nullable();
				Create.Column("MeasurementStatus").OnTable("BudgetMeasurementItem").AsByte().Nullable();
				Create.Column("Formula").OnTable("BudgetMeasurementItem").AsString(1000).Nullable();
				Create.Column("OutgoingInvoiceId").OnTable("BudgetMeasurementItem").AsGuid().Nullable();
				Create.ForeignKey().FromTable("BudgetMeasurementItem").ForeignColumn("OutgoingInvoiceId").ToTable("OutgoingInvoice").PrimaryColumn("Id").OnDeleteOrUpdate(Rule.None);

				// Triggers on the three item tables are disabled while rows are bulk updated and
				// inserted, and are enabled again before the structural changes.
				Execute.Sql("DISABLE TRIGGER ALL ON BudgetMeasurementItem");
				Execute.Sql("DISABLE TRIGGER ALL ON BudgetMeasurementItemDocument");
				Execute.Sql("DISABLE TRIGGER ALL ON BudgetMeasurementItemPicture");

				// Items of a deleted measurement are marked deleted first, so they keep their
				// parent's deleted state once the parent table is gone.
				Execute.Sql(@"
					update i set IsDeleted = 1
					from BudgetMeasurementItem i
					inner join BudgetMeasurement m on m.Id = i.BudgetMeasurementId
					where i.IsDeleted = 0 and m.IsDeleted = 1");
				
				// Copies header fields onto every item, deleted or not. An item with no matching
				// measurement keeps its nulls, and the NOT NULL changes below would then fail.
				Execute.Sql(@"
					update i set
						BudgetId = m.BudgetId,
						SequenceNr = m.SequenceNr,
						Date = m.Date,
						MeasurementType = m.MeasurementType,
						MeasurementStatus = m.MeasurementStatus,
						Formula = m.Formula,
						OutgoingInvoiceId = m.OutgoingInvoiceId
					from BudgetMeasurementItem i
					inner join BudgetMeasurement m on m.Id = i.BudgetMeasurementId");

				Alter.Table("BudgetMeasurementItem").AlterColumn("BudgetId").AsGuid().NotNullable();
				Alter.Table("BudgetMeasurementItem").AlterColumn("SequenceNr").AsInt32().NotNullable();
				Alter.Table("BudgetMeasurementItem").AlterColumn("MeasurementType").AsByte().NotNullable();
				Alter.Table("BudgetMeasurementItem").AlterColumn("MeasurementStatus").AsByte().NotNullable();
				// This is made nullable because the items inserted below never set
				// MeasurementObjectId.
				Alter.Table("BudgetMeasurementItem").AlterColumn("MeasurementObjectId").AsGuid().Nullable();

				// For each live measurement, or one with no items at all, Diff is its Quantity
				// minus the sum of its live item quantities, and it is null when no item is live.
				// HasData marks notes, description text or live attachments. A nonzero Diff adds a
				// correction item: for Quantity 10 with items of 4 and 5, Diff is 1. A null Diff
				// or HasData adds the item with the pre-generated itemid, carrying either the
				// whole Quantity or 0. Live documents and pictures move onto that item, and since
				// they exist only when HasData is set, that item always exists for them.
				Execute.Sql(@"
					declare @t table (id uniqueidentifier,diff decimal(24,6), itemid uniqueidentifier, has bit);

					insert into @t
					select t.Id,t.Diff,newid(),t.HasData from (
						select
							m.Id,
							case when 
								m.Notes is not null 
								or m.DescriptionTextId is not null 
								or exists(select 1 from BudgetMeasurementDocument d where d.BudgetMeasurementId=m.Id and d.IsDeleted=0)
								or exists(select 1 from BudgetMeasurementPicture p where p.BudgetMeasurementId=m.Id and p.IsDeleted=0)
							then 1 else 0 end as HasData,
							m.Quantity-(select sum(i.Quantity) from BudgetMeasurementItem i where i.BudgetMeasurementId=m.id and i.IsDeleted=0) as Diff
						from BudgetMeasurement m where m.IsDeleted=0 or not exists(select 1 from BudgetMeasurementItem ii where ii.BudgetMeasurementId=m.id)
					) t where t.Diff is null or t.Diff!=0 or t.HasData=1

					insert into BudgetMeasurementItem
						(Id,BudgetMeasurementId,Quantity,Created,Modified,BudgetId,SequenceNr,[Date],MeasurementType,MeasurementStatus,OutgoingInvoiceId,Notes,IsDeleted)
					select
						newid(),m.Id,t.diff,m.Created,m.Modified,m.BudgetId,m.SequenceNr,m.[Date],m.MeasurementType,m.MeasurementStatus,m.OutgoingInvoiceId,'Korreksjonsmengde',m.IsDeleted
					from @t t
					inner join BudgetMeasurement m on m.Id = t.id
					where t.diff is not null and t.diff!=0;

					insert into BudgetMeasurementItem
						(Id,BudgetMeasurementId,Quantity,Created,Modified,DescriptionTextId,InternalNotes,
						BudgetId,SequenceNr,[Date],MeasurementType,MeasurementStatus,Formula,OutgoingInvoiceId,Notes,IsDeleted)
					select
						t.itemid,m.Id,
						case when t.diff is null then m.Quantity else 0 end,
						m.Created,m.Modified,m.DescriptionTextId,m.Notes,m.BudgetId,m.SequenceNr,m.[Date],
						m.MeasurementType,m.MeasurementStatus,m.Formula,m.OutgoingInvoiceId,
						case when t.diff is null then null else 'Beskrivelse/Vedlegg' end,m.IsDeleted
					from @t t
					inner join BudgetMeasurement m on m.Id = t.id
					where t.diff is null or t.has=1;

					update BudgetMeasurementItem set Notes=null where Notes='';

					insert into BudgetMeasurementItemDocument(Id,BudgetMeasurementItemId,DocumentId,Created,Modified,IsPrinted,IsDeleted)
					select newid(),t.itemid,d.DocumentId,d.Created,d.Modified,d.IsPrinted,d.IsDeleted from @t t
					inner join BudgetMeasurementDocument d on d.BudgetMeasurementId=t.id and d.IsDeleted=0;

					insert into BudgetMeasurementItemPicture(Id,BudgetMeasurementItemId,PictureId,SequenceNr,Created,Modified,[Description],IsDeleted)
					select newid(),t.itemid,p.PictureId,p.SequenceNr,p.Created,p.Modified,p.[Description],p.IsDeleted from @t t
					inner join BudgetMeasurementPicture p on p.BudgetMeasurementId=t.id and p.IsDeleted=0;");

				Execute.Sql("ENABLE TRIGGER ALL ON BudgetMeasurementItem");
				Execute.Sql("ENABLE TRIGGER ALL ON BudgetMeasurementItemDocument");
				Execute.Sql("ENABLE TRIGGER ALL ON BudgetMeasurementItemPicture");

				// The constraint on BudgetMeasurementId is dropped before the column, which SQL
				// Server requires.
				Delete.ForeignKey("FK_BudgetMeasurementItem_BudgetMeasurementID_BudgetMeasurement_ID").OnTable("BudgetMeasurementItem");
				Delete.Column("BudgetMeasurementId").FromTable("BudgetMeasurementItem");

				// These tables are dropped only after their live rows have been copied into the
				// item tables above.
				Delete.Table("BudgetMeasurementDocument");
				Delete.Table("BudgetMeasurementPicture");
				Delete.Table("BudgetMeasurement");

				Rename.Table("BudgetMeasurementItem").To("MeasurementItem");
				Rename.Table("BudgetMeasurementItemDocument").To("MeasurementItemDocument");
				Rename.Table("BudgetMeasurementItemPicture").To("MeasurementItemPicture");
				// These renames use the new table names, so they must come after the table renames
				// above.
				Rename.Column("BudgetMeasurementItemId").OnTable("MeasurementItemDocument").To("MeasurementItemId");
				Rename.Column("BudgetMeasurementItemId").OnTable("MeasurementItemPicture").To("MeasurementItemId");

				// Drop all triggers
				Execute.Sql(@"DECLARE @sql NVARCHAR(MAX) = N'';
					SELECT @sql += 
						N'DROP TRIGGER ' + 
						QUOTENAME(OBJECT_SCHEMA_NAME(t.object_id)) + N'.' + 
						QUOTENAME(t.name) + N'; ' + NCHAR(13)
					FROM sys.triggers AS t
					WHERE t.is_ms_shipped = 0
					  AND t.parent_class_desc = N'OBJECT_OR_COLUMN';
					EXEC(@sql);");
			}
		}

        public override void Down()
        {
        }
    }
}
