using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

/// <summary>
/// Changed:
/// 1. Added InternalNoteTextID back to fix errors when trying to create new correction
/// </summary>
[Migration(20140625140523)]
public class M20140625140523 : FluentMigrator.Migration
{
    public override void Up()
    {
        // Guarded by an existence check so the step can run on databases that already have the
        // column without failing.
        if (!Schema.Table("BudgetCorrection").Column("InternalNoteTextID").Exists())
        {
            // Nullable, so existing corrections stay valid.
            Alter.Table("BudgetCorrection").AddColumn("InternalNoteTextID").AsGuid().Nullable().ForeignKey("Text", "ID");
        }
    }

    public override void Down()
    {
    }
}
