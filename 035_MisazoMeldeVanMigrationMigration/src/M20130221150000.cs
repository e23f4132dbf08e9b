/*
 * Adds HasExternalNotes and HasInternalNotes bits to tbl_Budget, defaulting to 0, and sets each to
 * 1 when the linked note text is non-empty.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20130221150000)]
public class M20130221150000 : FluentMigrator.Migration
{
    public override void Up()
    {
        if (!Schema.Table("tbl_Budget").Column("HasExternalNotes").Exists())
        {
            Execute.Sql("ALTER TABLE tbl_Budget ADD HasExternalNotes bit NOT NULL DEFAULT ((0))");
        }

        if (!Schema.Table("tbl_Budget").Column("HasInternalNotes").Exists())
        {
            Execute.Sql("ALTER TABLE tbl_Budget ADD HasInternalNotes bit NOT NULL DEFAULT ((0))");
        }

        // Runs every time, even when the columns already existed. A NULL Plain gives a NULL
        // DATALENGTH, which fails the test, and budgets without a matching text row drop out of
        // the join, so both keep 0.
        Execute.Sql("update tbl_Budget set HasExternalNotes= 1 where tbl_Budget.ID in  (select tbl_Budget.ID from tbl_Budget join [tbl_Text] as T1 on tbl_Budget.ExternalNoteTextID = T1.ID where DATALENGTH(T1.Plain) >0)");
        Execute.Sql("update tbl_Budget set HasInternalNotes= 1 where tbl_Budget.ID in  (select tbl_Budget.ID from tbl_Budget join [tbl_Text] as T2 on tbl_Budget.InternalNoteTextID = T2.ID where DATALENGTH(T2.Plain) >0)");
    }

    public override void Down()
    {
    }
}
