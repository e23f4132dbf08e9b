/*
 * Replaces Budget's HasInternalNotes flag and its link to a Text row with a plain Notes column.
 * Non-empty text is copied over before the link and the linked Text rows are deleted. Each part is
 * guarded by a column check, so a repeat run does nothing.
 */
using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20181126112600)]
	public class M20181126112600 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (Schema.Table("Budget").Column("HasInternalNotes").Exists())
			{
				// The default constraint must go first, or SQL Server refuses to drop the column.
				Delete.DefaultConstraint().OnTable("Budget").OnColumn("HasInternalNotes");
				Delete.Column("HasInternalNotes").FromTable("Budget");
			}

			if (!Schema.Table("Budget").Column("Notes").Exists())
			{
				Create.Column("Notes").OnTable("Budget").AsString(Int32.MaxValue).Nullable();

				Execute.Sql(@"
					update b set Notes = t.Plain
					from Budget b
					inner join [Text] t on t.Id = b.InternalNoteTextId
					where t.Plain is not null and t.Plain != ''");

				// The key is dropped before the delete, because it would block deleting Text rows
				// that Budget still references.
				Delete.ForeignKey("FK_Budget_Text1").OnTable("Budget");

				Execute.Sql("DELETE t FROM [Text] t INNER JOIN [Budget] b ON b.InternalNoteTextId=t.Id");

				Delete.Column("InternalNoteTextId").FromTable("Budget");
			}
		}
		public override void Down()
		{

		}
	}
}
