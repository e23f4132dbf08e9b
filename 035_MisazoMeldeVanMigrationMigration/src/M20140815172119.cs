/*
 * Reverses the link between Addition and its four subtype tables (AdditionNS8405, AdditionNS8407,
 * AdditionNS8415 and AdditionRegular). Before, each subtype row held an AdditionID; now Addition
 * gets one nullable ID column per subtype, filled by matching the old AdditionID values. The
 * migration then moves five shared fields (Reference, Notes, OfferActualPeriod, DescriptionTextID
 * and DescriptionPictureID) from the subtypes up onto Addition and drops them from the subtypes.
 * Each step is guarded by a check that its new Addition column is absent, so a step that already
 * ran is skipped. The field moves join through the subtype ID columns, so they must come after the
 * four linking steps.
 */
using System.Data;
using FluentMigrator;
using FluentMigrator.Builders.Create;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// The attribute's number is the version the migration runner sorts and records migrations by,
    /// so it must be unique among the migrations.
    /// </summary>
    [Migration(20140815172119)]
    public class M20140815172119 : FluentMigrator.Migration
    {
        /// <summary>
        /// Every block keeps the same order: add the column, add its foreign key, copy the data,
        /// then drop the old foreign key and column. Dropping earlier would lose the values the
        /// copy reads.
        /// </summary>
        public override void Up()
        {
            // When the column already exists, the whole block is skipped, including the removal of
            // AdditionNS8405.AdditionID.
            if (!Schema.Table("Addition").Column("AdditionNS8405ID").Exists())
            {
                // The column is nullable because Addition rows with no AdditionNS8405 row find no
                // match in the copy below and keep NULL.
                Alter.Table("Addition").AddColumn("AdditionNS8405ID").AsGuid().Nullable();
                // Rule.None puts no cascade on delete or update.
                Create.ForeignKey().FromTable("Addition").ForeignColumn("AdditionNS8405ID").ToTable("AdditionNS8405").PrimaryColumn("ID")
                    .OnDeleteOrUpdate(Rule.None);

                // For each Addition row, this finds the AdditionNS8405 row whose AdditionID equals
                // that row's ID and stores the subtype row's ID. For example, a subtype row with
                // ID S and AdditionID A gives Addition A the value S. If several subtype rows
                // share one AdditionID, SQL Server's UPDATE ... FROM writes only one of them, with
                // no defined choice.
                Execute.Sql(@"UPDATE t1 SET t1.[AdditionNS8405ID] = t2.[ID] FROM [Addition] AS t1 INNER JOIN [AdditionNS8405] AS t2 ON t1.ID = t2.[AdditionID]");

                // The foreign key goes first because SQL Server will not drop a column that a
                // constraint still references.
                Delete.ForeignKey("FK_AdditionNS8405_AdditionID_Addition_ID").OnTable("AdditionNS8405");
                Delete.Column("AdditionID").FromTable("AdditionNS8405");
            }

            // Repeats the AdditionNS8405 steps for AdditionNS8407, with the constraint name in the
            // same FK_<table>_AdditionID_Addition_ID form.
            if (!Schema.Table("Addition").Column("AdditionNS8407ID").Exists())
            {
                Alter.Table("Addition").AddColumn("AdditionNS8407ID").AsGuid().Nullable();
                Create.ForeignKey().FromTable("Addition").ForeignColumn("AdditionNS8407ID").ToTable("AdditionNS8407").PrimaryColumn("ID")
                    .OnDeleteOrUpdate(Rule.None);

                Execute.Sql(@"UPDATE t1 SET t1.[AdditionNS8407ID] = t2.[ID] FROM [Addition] AS t1 INNER JOIN [AdditionNS8407] AS t2 ON t1.ID = t2.[AdditionID]");

                Delete.ForeignKey("FK_AdditionNS8407_AdditionID_Addition_ID").OnTable("AdditionNS8407");
                Delete.Column("AdditionID").FromTable("AdditionNS8407");
            }

            // Same steps for AdditionNS8415.
            if (!Schema.Table("Addition").Column("AdditionNS8415ID").Exists())
            {
                Alter.Table("Addition").AddColumn("AdditionNS8415ID").AsGuid().Nullable();
                Create.ForeignKey().FromTable("Addition").ForeignColumn("AdditionNS8415ID").ToTable("AdditionNS8415").PrimaryColumn("ID")
                    .OnDeleteOrUpdate(Rule.None);

                Execute.Sql(@"UPDATE t1 SET t1.[AdditionNS8415ID] = t2.[ID] FROM [Addition] AS t1 INNER JOIN [AdditionNS8415] AS t2 ON t1.ID = t2.[AdditionID]");

                Delete.ForeignKey("FK_AdditionNS8415_AdditionID_Addition_ID").OnTable("AdditionNS8415");
                Delete.Column("AdditionID").FromTable("AdditionNS8415");
            }

            // Same steps for AdditionRegular.
            if (!Schema.Table("Addition").Column("AdditionRegularID").Exists())
            {
                Alter.Table("Addition").AddColumn("AdditionRegularID").AsGuid().Nullable();
                Create.ForeignKey().FromTable("Addition").ForeignColumn("AdditionRegularID").ToTable("AdditionRegular").PrimaryColumn("ID")
                    .OnDeleteOrUpdate(Rule.None);

                Execute.Sql(@"UPDATE t1 SET t1.[AdditionRegularID] = t2.[ID] FROM [Addition] AS t1 INNER JOIN [AdditionRegular] AS t2 ON t1.ID = t2.[AdditionID]");

                Delete.ForeignKey("FK_AdditionRegular_AdditionID_Addition_ID").OnTable("AdditionRegular");
                Delete.Column("AdditionID").FromTable("AdditionRegular");
            }

            // Reference is copied from whichever subtype the row links to, and the four updates
            // run in order. A row linked to more than one subtype ends with the value from the
            // last match: links to both AdditionNS8407 and AdditionRegular leave the
            // AdditionRegular value. Rows with no link stay NULL.
            if (!Schema.Table("Addition").Column("Reference").Exists())
            {
                Alter.Table("Addition").AddColumn("Reference").AsString(300).Nullable();
                // Joins on AdditionNS8405ID. The first block either added that column or was
                // skipped because it already existed, so the column is there in both cases.
                Execute.Sql(@"UPDATE t1 SET t1.[Reference] = t2.[Reference] FROM [Addition] AS t1 INNER JOIN [AdditionNS8405] AS t2 ON t1.AdditionNS8405ID = t2.[ID]");
                Execute.Sql(@"UPDATE t1 SET t1.[Reference] = t2.[Reference] FROM [Addition] AS t1 INNER JOIN [AdditionNS8407] AS t2 ON t1.AdditionNS8407ID = t2.[ID]");
                Execute.Sql(@"UPDATE t1 SET t1.[Reference] = t2.[Reference] FROM [Addition] AS t1 INNER JOIN [AdditionNS8415] AS t2 ON t1.AdditionNS8415ID = t2.[ID]");
                Execute.Sql(@"UPDATE t1 SET t1.[Reference] = t2.[Reference] FROM [Addition] AS t1 INNER JOIN [AdditionRegular] AS t2 ON t1.AdditionRegularID = t2.[ID]");

                // The old columns are dropped only after all four copies, since each copy reads
                // its own subtype's column.
                Delete.Column("Reference").FromTable("AdditionNS8405");
                Delete.Column("Reference").FromTable("AdditionNS8407");
                Delete.Column("Reference").FromTable("AdditionNS8415");
                Delete.Column("Reference").FromTable("AdditionRegular");
            }

            if (!Schema.Table("Addition").Column("Notes").Exists())
            {
                // int.MaxValue asks for the largest string size instead of a fixed limit like the
                // 300 used for Reference or the 50 used for OfferActualPeriod.
                Alter.Table("Addition").AddColumn("Notes").AsString(int.MaxValue).Nullable();
                Execute.Sql(@"UPDATE t1 SET t1.[Notes] = t2.[Notes] FROM [Addition] AS t1 INNER JOIN [AdditionNS8405] AS t2 ON t1.AdditionNS8405ID = t2.[ID]");
                Execute.Sql(@"UPDATE t1 SET t1.[Notes] = t2.[Notes] FROM [Addition] AS t1 INNER JOIN [AdditionNS8407] AS t2 ON t1.AdditionNS8407ID = t2.[ID]");
                Execute.Sql(@"UPDATE t1 SET t1.[Notes] = t2.[Notes] FROM [Addition] AS t1 INNER JOIN [AdditionNS8415] AS t2 ON t1.AdditionNS8415ID = t2.[ID]");
                Execute.Sql(@"UPDATE t1 SET t1.[Notes] = t2.[Notes] FROM [Addition] AS t1 INNER JOIN [AdditionRegular] AS t2 ON t1.AdditionRegularID = t2.[ID]");

                Delete.Column("Notes").FromTable("AdditionNS8405");
                Delete.Column("Notes").FromTable("AdditionNS8407");
                Delete.Column("Notes").FromTable("AdditionNS8415");
                Delete.Column("Notes").FromTable("AdditionRegular");
            }

            // Uses the same copy-then-drop order as Reference, so the same last-match-wins rule
            // applies.
            if (!Schema.Table("Addition").Column("OfferActualPeriod").Exists())
            {
                Alter.Table("Addition").AddColumn("OfferActualPeriod").AsString(50).Nullable();
                Execute.Sql(@"UPDATE t1 SET t1.[OfferActualPeriod] = t2.[OfferActualPeriod] FROM [Addition] AS t1 INNER JOIN [AdditionNS8405] AS t2 ON t1.AdditionNS8405ID = t2.[ID]");
                Execute.Sql(@"UPDATE t1 SET t1.[OfferActualPeriod] = t2.[OfferActualPeriod] FROM [Addition] AS t1 INNER JOIN [AdditionNS8407] AS t2 ON t1.AdditionNS8407ID = t2.[ID]");
                Execute.Sql(@"UPDATE t1 SET t1.[OfferActualPeriod] = t2.[OfferActualPeriod] FROM [Addition] AS t1 INNER JOIN [AdditionNS8415] AS t2 ON t1.AdditionNS8415ID = t2.[ID]");
                Execute.Sql(@"UPDATE t1 SET t1.[OfferActualPeriod] = t2.[OfferActualPeriod] FROM [Addition] AS t1 INNER JOIN [AdditionRegular] AS t2 ON t1.AdditionRegularID = t2.[ID]");

                Delete.Column("OfferActualPeriod").FromTable("AdditionNS8405");
                Delete.Column("OfferActualPeriod").FromTable("AdditionNS8407");
                Delete.Column("OfferActualPeriod").FromTable("AdditionNS8415");
                Delete.Column("OfferActualPeriod").FromTable("AdditionRegular");
            }

            if (!Schema.Table("Addition").Column("DescriptionTextID").Exists())
            {
                Alter.Table("Addition").AddColumn("DescriptionTextID").AsGuid().Nullable();
                // The foreign key to Text exists before the copy, so every non-null
                // DescriptionTextID copied must be an ID present in Text, or the update fails.
                Create.ForeignKey().FromTable("Addition").ForeignColumn("DescriptionTextID").ToTable("Text").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);
                Execute.Sql(@"UPDATE t1 SET t1.[DescriptionTextID] = t2.[DescriptionTextID] FROM [Addition] AS t1 INNER JOIN [AdditionNS8405] AS t2 ON t1.AdditionNS8405ID = t2.[ID]");
                Execute.Sql(@"UPDATE t1 SET t1.[DescriptionTextID] = t2.[DescriptionTextID] FROM [Addition] AS t1 INNER JOIN [AdditionNS8407] AS t2 ON t1.AdditionNS8407ID = t2.[ID]");
                Execute.Sql(@"UPDATE t1 SET t1.[DescriptionTextID] = t2.[DescriptionTextID] FROM [Addition] AS t1 INNER JOIN [AdditionNS8415] AS t2 ON t1.AdditionNS8415ID = t2.[ID]");
                Execute.Sql(@"UPDATE t1 SET t1.[DescriptionTextID] = t2.[DescriptionTextID] FROM [Addition] AS t1 INNER JOIN [AdditionRegular] AS t2 ON t1.AdditionRegularID = t2.[ID]");


                // Each subtype's foreign key is removed just before its column, since SQL Server
                // blocks dropping a column a constraint references.
                Delete.ForeignKey("FK_AdditionNS8405_DescriptionTextID_Text_ID").OnTable("AdditionNS8405");
                Delete.Column("DescriptionTextID").FromTable("AdditionNS8405");

                Delete.ForeignKey("FK_AdditionNS8407_DescriptionTextID_Text_ID").OnTable("AdditionNS8407");
                Delete.Column("DescriptionTextID").FromTable("AdditionNS8407");

                Delete.ForeignKey("FK_AdditionNS8415_DescriptionTextID_Text_ID").OnTable("AdditionNS8415");
                Delete.Column("DescriptionTextID").FromTable("AdditionNS8415");

                Delete.ForeignKey("FK_AdditionRegular_DescriptionTextID_Text_ID").OnTable("AdditionRegular");
                Delete.Column("DescriptionTextID").FromTable("AdditionRegular");
            }

            // Follows the same pattern as DescriptionTextID, but points at Picture instead of
            // Text.
            if (!Schema.Table("Addition").Column("DescriptionPictureID").Exists())
            {
                Alter.Table("Addition").AddColumn("DescriptionPictureID").AsGuid().Nullable();
                Create.ForeignKey().FromTable("Addition").ForeignColumn("DescriptionPictureID").ToTable("Picture").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);

                Execute.Sql(@"UPDATE t1 SET t1.[DescriptionPictureID] = t2.[DescriptionPictureID] FROM [Addition] AS t1 INNER JOIN [AdditionNS8405] AS t2 ON t1.AdditionNS8405ID = t2.[ID]");
                Execute.Sql(@"UPDATE t1 SET t1.[DescriptionPictureID] = t2.[DescriptionPictureID] FROM [Addition] AS t1 INNER JOIN [AdditionNS8407] AS t2 ON t1.AdditionNS8407ID = t2.[ID]");
                Execute.Sql(@"UPDATE t1 SET t1.[DescriptionPictureID] = t2.[DescriptionPictureID] FROM [Addition] AS t1 INNER JOIN [AdditionNS8415] AS t2 ON t1.AdditionNS8415ID = t2.[ID]");
                Execute.Sql(@"UPDATE t1 SET t1.[DescriptionPictureID] = t2.[DescriptionPictureID] FROM [Addition] AS t1 INNER JOIN [AdditionRegular] AS t2 ON t1.AdditionRegularID = t2.[ID]");

                Delete.ForeignKey("FK_AdditionNS8405_DescriptionPictureID_Picture_ID").OnTable("AdditionNS8405");
                Delete.Column("DescriptionPictureID").FromTable("AdditionNS8405");

                Delete.ForeignKey("FK_AdditionNS8407_DescriptionPictureID_Picture_ID").OnTable("AdditionNS8407");
                Delete.Column("DescriptionPictureID").FromTable("AdditionNS8407");

                Delete.ForeignKey("FK_AdditionNS8415_DescriptionPictureID_Picture_ID").OnTable("AdditionNS8415");
                Delete.Column("DescriptionPictureID").FromTable("AdditionNS8415");

                Delete.ForeignKey("FK_AdditionRegular_DescriptionPictureID_Picture_ID").OnTable("AdditionRegular");
                Delete.Column("DescriptionPictureID").FromTable("AdditionRegular");
            }
        }

        /// <summary>
        /// Down has no steps, so rolling this version back leaves the schema and the moved data as
        /// Up left them.
        /// </summary>
        public override void Down()
        {
        }
    }
}
