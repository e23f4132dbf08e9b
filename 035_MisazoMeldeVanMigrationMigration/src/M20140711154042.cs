/*
 * Adds CompensationConsequencePictureID and CompensationConsequenceTextID to AdditionNS8405, with
 * foreign keys to Picture and Text. It then renames the ConsequenceTextID and ConsequencePictureID
 * columns with a Progress prefix. Every step checks the current schema first, so the renames run
 * only while the old names still exist.
 */
using System.Data;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

/// <summary>
/// Migration script within Relase 4.9.1
/// </summary>
[Migration(20140711154042L)]
public class M20140711154042 : FluentMigrator.Migration
{
    public override void Up()
    {
        if (Schema.Table("AdditionNS8405").Exists())
        {
            // The foreign key is created inside the same guard as its column. On a rerun the
            // column already exists, so no duplicate constraint is attempted.
            if (!Schema.Table("AdditionNS8405").Column("CompensationConsequencePictureID").Exists())
            {
                Alter.Table("AdditionNS8405")
                    .AddColumn("CompensationConsequencePictureID")
                    .AsGuid()
                    .Nullable();

                // Rule.None means a Picture row still referenced here cannot be deleted or
                // re-keyed, and the change is not cascaded.
                Create.ForeignKey()
                    .FromTable("AdditionNS8405")
                    .ForeignColumn("CompensationConsequencePictureID")
                    .ToTable("Picture")
                    .PrimaryColumn("ID")
                    .OnDeleteOrUpdate(Rule.None);
            }
            if (!Schema.Table("AdditionNS8405").Column("CompensationConsequenceTextID").Exists())
            {
                Alter.Table("AdditionNS8405")
                    .AddColumn("CompensationConsequenceTextID")
                    .AsGuid()
                    .Nullable();

                // The constraint on the text column points at Text.ID, with the same no-cascade
                // rule.
                Create.ForeignKey()
                    .FromTable("AdditionNS8405")
                    .ForeignColumn("CompensationConsequenceTextID")
                    .ToTable("Text")
                    .PrimaryColumn("ID")
                    .OnDeleteOrUpdate(Rule.None);
            }

            if (Schema.Table("AdditionNS8405").Column("ConsequencePictureID").Exists())
            {
                Alter.Table("AdditionNS8405")
                    .AlterColumn("CompensationConsequenceTextID")
                    .AsGuid()
                    .Nullable();
            }

            if (Schema.Table("AdditionNS8405").Column("ConsequenceTextID").Exists())
            {
                // After the first run the old name no longer exists, so the guard makes this
                // rename run once.
                Rename.Column("ConsequenceTextID")
                    .OnTable("AdditionNS8405")
                    .To("ProgressConsequenceTextID");
            }

            // This check runs after the alteration block above, which tests the same column name
            // before it is renamed.
            if (Schema.Table("AdditionNS8405").Column("ConsequencePictureID").Exists())
            {
                Rename.Column("ConsequencePictureID")
                    .OnTable("AdditionNS8405")
                    .To("ProgressConsequencePictureID");
            }

        }
    }

    public override void Down()
    {
    }
}
