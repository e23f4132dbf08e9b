/*
 * Moves budget-measurement notes out of the shared Text table into inline string columns. It then
 * removes the old foreign-key columns and the Text rows they pointed to. The whole change runs
 * only while BudgetMeasurement.Notes is absent, so a rerun does nothing. The two copy statements
 * are queued before the connection callback. That callback reads the referenced Text ids first,
 * then drops the constraints and columns, and only then deletes the Text rows in batches.
 */
using System;
using System.Linq;
using Dapper;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20181203091700)]
	public class M20181203091700 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if(!Schema.Table("BudgetMeasurement").Column("Notes").Exists())
			{
				Create.Column("Notes").OnTable("BudgetMeasurement").AsString(int.MaxValue).Nullable();
				Create.Column("InternalNotes").OnTable("BudgetMeasurementItem").AsString(int.MaxValue).Nullable();
				// Only non-empty Plain text is copied; a row whose linked text is null or empty
				// keeps a null Notes value.
				Execute.Sql(@"
					update m set Notes = t.Plain
					from BudgetMeasurement m
					inner join [Text] t on t.Id = m.InternalNoteTextId
					where t.Plain is not null and t.Plain != ''");
				Execute.Sql(@"
					update m set InternalNotes = t.Plain
					from BudgetMeasurementItem m
					inner join [Text] t on t.Id = m.InternalNoteTextId
					where t.Plain is not null and t.Plain != ''");

				Execute.WithConnection((conn, tran) =>
				{
					// The ids have to be read before the columns are dropped below, because
					// afterwards nothing links these Text rows to either table.
					var bmt = conn.Query<Guid>("select InternalNoteTextId from BudgetMeasurement where InternalNoteTextId is not null", transaction: tran).ToArray();
					var bmit = conn.Query<Guid>("select InternalNoteTextId from BudgetMeasurementItem where InternalNoteTextId is not null", transaction: tran).ToArray();

					// The foreign keys and columns are dropped before the Text rows are deleted,
					// because the deletes would otherwise violate the constraints; commandTimeout
					// 0 means no timeout.
					conn.Execute("alter table BudgetMeasurement drop constraint FK_BudgetMeasurement_InternalNoteTextID_Text_ID", transaction: tran, commandTimeout: 0);
					conn.Execute("alter table BudgetMeasurement drop column InternalNoteTextId", transaction: tran, commandTimeout: 0);
					conn.Execute("alter table BudgetMeasurementItem drop constraint FK_BudgetMeasurementItem_InternalNoteTextID_Text_ID", transaction: tran, commandTimeout: 0);
					conn.Execute("alter table BudgetMeasurementItem drop column InternalNoteTextId", transaction: tran, commandTimeout: 0);

					if(bmt.Length > 0)
					{
						// Ids are deleted 1000 at a time to keep each IN list bounded; for
						// example, 2,500 ids give three statements of 1000, 1000 and 500 ids.
						foreach(var cbmt in bmt.Chunk(1000))
						{
							// Each Guid is written as a quoted literal, and the literals are
							// joined with "','" inside the IN list.
							conn.Execute($"delete from [Text] where Id in ('{string.Join("','", cbmt)}')", transaction: tran, commandTimeout: 0);
						}
					}
					if(bmit.Length > 0)
					{
						foreach(var cbmit in bmit.Chunk(1000))
						{
							conn.Execute($"delete from [Text] where Id in ('{string.Join("','", cbmit)}')", transaction: tran, commandTimeout: 0);
						}
					}
				});
			}
		}

		public override void Down()
		{
		}		
	}
}
