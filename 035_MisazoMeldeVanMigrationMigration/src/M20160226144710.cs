/*
 * Renames the correction schema on SQL Server to measurement names across nine tables, their
 * foreign-key columns, one Budget flag column and the primary key, default and foreign-key
 * constraints on them, then drops triggers that still carry the old names. BudgetCorrectionSplit
 * becomes MeasurementObject, and BudgetCorrectionSplitRelation becomes BudgetMeasurementItem. Each
 * block is guarded by its own existence check, so a table that is already gone or renamed skips
 * its block. Within a block the table rename comes first, and the column renames address the table
 * by its new name. Constraints are renamed through raw sp_rename calls, because renaming a table
 * or column leaves constraint names unchanged.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20160226144710)]
    public class M20160226144710 : FluentMigrator.Migration
    {
        public override void Up()
        {
            #region [ DimCorrectionType ]

            // When the old table name no longer exists, this guard skips the rename and both
            // constraint renames together.
            if (Schema.Table("DimCorrectionType").Exists())
            {
                Rename.Table("DimCorrectionType").To("DimMeasurementType");
                // sp_rename with the OBJECT type renames a constraint, and it raises an error if
                // no object has the old name, so each old constraint must exist whenever its table
                // does.
                Execute.Sql("sp_rename N'PK_DimCorrectionType', N'PK_DimMeasurementType', N'OBJECT'");
                Execute.Sql("sp_rename N'DF_DimCorrectionType_IsDeleted', N'DF_DimMeasurementType_IsDeleted', N'OBJECT'");
            }

            #endregion

            #region [ DimCorrectionStatus ]

            // The status dimension follows the same pattern as the type dimension, renaming its
            // table, primary key and IsDeleted default.
            if (Schema.Table("DimCorrectionStatus").Exists())
            {
                Rename.Table("DimCorrectionStatus").To("DimMeasurementStatus");
                Execute.Sql("sp_rename N'PK_DimCorrectionStatus', N'PK_DimMeasurementStatus', N'OBJECT'");
                Execute.Sql("sp_rename N'DF_DimCorrectionStatus_IsDeleted', N'DF_DimMeasurementStatus_IsDeleted', N'OBJECT'");
            }

            #endregion

            #region [ BudgetCorrection ]

            if (Schema.Table("BudgetCorrection").Exists())
            {
                // The column renames below target BudgetMeasurement, so they must stay after this
                // table rename.
                Rename.Table("BudgetCorrection").To("BudgetMeasurement");

                // The two key columns take the names of the dimension tables renamed above,
                // DimMeasurementType and DimMeasurementStatus.
                Rename.Column("DimCorrectionTypeID").OnTable("BudgetMeasurement").To("DimMeasurementTypeID");
                Rename.Column("DimCorrectionStatusID").OnTable("BudgetMeasurement").To("DimMeasurementStatusID");

                // The primary key is matched by its exact current name, which does not follow the
                // PK_ plus table-name pattern used by the other tables; a database where the key
                // has a different name fails on this call.
                Execute.Sql("sp_rename N'PK__correctionitem__0000000000000579', N'PK_BudgetMeasurement', N'OBJECT'");
                Execute.Sql("sp_rename N'DF_BudgetCorrection_SequenceNr', N'DF_BudgetMeasurement_SequenceNr', N'OBJECT'");
                Execute.Sql("sp_rename N'DF_BudgetCorrection_Quantity', N'DF_BudgetMeasurement_Quantity', N'OBJECT'");
                Execute.Sql("sp_rename N'DF_BudgetCorrection_IsDeleted', N'DF_BudgetMeasurement_IsDeleted', N'OBJECT'");
                // Foreign key names spell out the referencing table and often the column and
                // referenced table, so each new name is rewritten to match the renamed objects.
                Execute.Sql("sp_rename N'FK_BudgetCorrection_Budget', N'FK_BudgetMeasurement_Budget', N'OBJECT'");
                Execute.Sql("sp_rename N'FK_BudgetCorrection_DimCorrectionType', N'FK_BudgetMeasurement_DimMeasurementType', N'OBJECT'");
                Execute.Sql("sp_rename N'FK_BudgetCorrection_InternalNoteTextID_Text_ID', N'FK_BudgetMeasurement_InternalNoteTextID_Text_ID', N'OBJECT'");
                Execute.Sql("sp_rename N'FK_BudgetCorrection_OutgoingInvoiceID_OutgoingInvoice_ID', N'FK_BudgetMeasurement_OutgoingInvoiceID_OutgoingInvoice_ID'," +
                            " N'OBJECT'");
                Execute.Sql("sp_rename N'FK_BudgetCorrection_Text', N'FK_BudgetMeasurementText', N'OBJECT'");
                // This key's old name starts with BudgetCorrectionItem rather than
                // BudgetCorrection, so it is matched by that literal name.
                Execute.Sql("sp_rename N'FK_BudgetCorrectionItem_DimCorrectionStatus', N'FK_BudgetMeasurement_DimMeasurementStatus', N'OBJECT'");
            }

            #endregion

            #region [ BudgetCorrectionSplit ]

            // The split table is renamed without the Budget prefix; the link table below renames
            // its column that points here to MeasurementObjectID.
            if (Schema.Table("BudgetCorrectionSplit").Exists())
            {
                Rename.Table("BudgetCorrectionSplit").To("MeasurementObject");

                Execute.Sql("sp_rename N'PK_BudgetCorrectionSplit', N'PK_MeasurementObject', N'OBJECT'");
                Execute.Sql("sp_rename N'DF_BudgetCorrectionSplit_IsDeleted', N'DF_MeasurementObject_IsDeleted', N'OBJECT'");
            }

            #endregion

            #region [ BudgetCorrectionSplitRelation ]

            // The link table becomes BudgetMeasurementItem, and its two key columns are renamed to
            // point at BudgetMeasurement and MeasurementObject.
            if (Schema.Table("BudgetCorrectionSplitRelation").Exists())
            {
                Rename.Table("BudgetCorrectionSplitRelation").To("BudgetMeasurementItem");

                Rename.Column("BudgetCorrectionID").OnTable("BudgetMeasurementItem").To("BudgetMeasurementID");
                Rename.Column("BudgetCorrectionSplitID").OnTable("BudgetMeasurementItem").To("MeasurementObjectID");

                Execute.Sql("sp_rename N'PK_BudgetCorrectionSplitRelation', N'PK_BudgetMeasurementItem', N'OBJECT'");
                Execute.Sql("sp_rename N'DF_BudgetCorrectionSplitRelation_IsDeleted', N'DF_BudgetMeasurementItem_IsDeleted', N'OBJECT'");
                Execute.Sql("sp_rename N'DF_BudgetCorrectionSplitRelation_PreviousQuantity', N'DF_BudgetMeasurementItem_PreviousQuantity', N'OBJECT'");
                // Both the referencing column and the referenced table change in this key's name,
                // so both parts are replaced.
                Execute.Sql("sp_rename N'FK_BudgetCorrectionSplitRelation_BudgetCorrectionID_BudgetCorrection_ID'," +
                            " N'FK_BudgetMeasurementItem_BudgetMeasurementID_BudgetMeasurement_ID', N'OBJECT'");
                Execute.Sql("sp_rename N'FK_BudgetCorrectionSplitRelation_BudgetCorrectionSplitID_BudgetCorrectionSplit_ID'," +
                            " N'FK_BudgetMeasurementItem_MeasurementObjectID_MeasurementObject_ID', N'OBJECT'");
                Execute.Sql("sp_rename N'FK_BudgetCorrectionSplitRelation_DescriptionTextID_Text_ID', N'FK_BudgetMeasurementItem_DescriptionTextID_Text_ID', " +
                            "N'OBJECT'");
                Execute.Sql("sp_rename N'FK_BudgetCorrectionSplitRelation_InternalNoteTextID_Text_ID', N'FK_BudgetMeasurementItem_InternalNoteTextID_Text_ID', " +
                            "N'OBJECT'");
            }

            #endregion

            #region [ BudgetCorrectionDocument ]

            // The document and picture tables each have one key column, BudgetCorrectionID, which
            // is renamed to follow the BudgetMeasurement table.
            if (Schema.Table("BudgetCorrectionDocument").Exists())
            {
                Rename.Table("BudgetCorrectionDocument").To("BudgetMeasurementDocument");

                Rename.Column("BudgetCorrectionID").OnTable("BudgetMeasurementDocument").To("BudgetMeasurementID");

                Execute.Sql("sp_rename N'PK_BudgetCorrectionDocument', N'PK_BudgetMeasurementDocument', N'OBJECT'");
                Execute.Sql("sp_rename N'DF_BudgetCorrectionDocument_IsDeleted', N'DF_BudgetMeasurementDocument_IsDeleted', N'OBJECT'");
                Execute.Sql("sp_rename N'FK_BudgetCorrectionDocument_BudgetCorrectionID_BudgetCorrection_ID'," +
                            " N'FK_BudgetMeasurementDocument_BudgetMeasurementID_BudgetMeasurement_ID', N'OBJECT'");
                Execute.Sql("sp_rename N'FK_BudgetCorrectionDocument_DocumentID_Document_ID', N'FK_BudgetMeasurementDocument_DocumentID_Document_ID', N'OBJECT'");
            }

            #endregion

            #region [ BudgetCorrectionPicture ]

            if (Schema.Table("BudgetCorrectionPicture").Exists())
            {
                Rename.Table("BudgetCorrectionPicture").To("BudgetMeasurementPicture");

                Rename.Column("BudgetCorrectionID").OnTable("BudgetMeasurementPicture").To("BudgetMeasurementID");

                Execute.Sql("sp_rename N'PK_BudgetCorrectionPicture', N'PK_BudgetMeasurementPicture', N'OBJECT'");
                Execute.Sql("sp_rename N'DF_BudgetCorrectionPicture_IsDeleted', N'DF_BudgetMeasurementPicture_IsDeleted', N'OBJECT'");
                Execute.Sql("sp_rename N'FK_BudgetCorrectionPicture_BudgetCorrectionID_BudgetCorrection_ID'," +
                            " N'FK_BudgetMeasurementPicture_BudgetMeasurementID_BudgetMeasurement_ID', N'OBJECT'");
                Execute.Sql("sp_rename N'FK_BudgetCorrectionPicture_PictureID_Picture_ID', N'FK_BudgetMeasurementPicture_PictureID_Picture_ID', N'OBJECT'");
            }

            #endregion

            #region [ BudgetCorrectionSplitRelationDocument ]

            // This item-level document table's key column is renamed to BudgetMeasurementItemID,
            // after the link table renamed in the block above.
            if (Schema.Table("BudgetCorrectionSplitRelationDocument").Exists())
            {
                Rename.Table("BudgetCorrectionSplitRelationDocument").To("BudgetMeasurementItemDocument");

                Rename.Column("BudgetCorrectionSplitRelationID").OnTable("BudgetMeasurementItemDocument").To("BudgetMeasurementItemID");

                Execute.Sql("sp_rename N'PK_BudgetCorrectionSplitRelationDocument', N'PK_BudgetMeasurementItemDocument', N'OBJECT'");
                Execute.Sql("sp_rename N'DF_BudgetCorrectionSplitRelationDocument_IsDeleted', N'DF_BudgetMeasurementItemDocument_IsDeleted', N'OBJECT'");
                // Besides IsDeleted, this table has Created and Modified defaults, and all three
                // are renamed.
                Execute.Sql("sp_rename N'DF_BudgetCorrectionSplitRelationDocument_Created', N'DF_BudgetMeasurementItemDocument_Created', N'OBJECT'");
                Execute.Sql("sp_rename N'DF_BudgetCorrectionSplitRelationDocument_Modified', N'DF_BudgetMeasurementItemDocument_Modified', N'OBJECT'");
                Execute.Sql("sp_rename N'FK_BudgetCorrectionSplitRelationDocument_BudgetCorrectionSplitRelationID_BudgetCorrectionSplitRelation_ID'," +
                            " N'FK_BudgetMeasurementItemDocument_BudgetMeasurementItemID_BudgetMeasurementItem_ID', N'OBJECT'");
                Execute.Sql("sp_rename N'FK_BudgetCorrectionSplitRelationDocument_DocumentID_Document_ID', N'FK_BudgetMeasurementItemDocument_DocumentID_Document_ID', N'OBJECT'");
            }

            #endregion

            #region [ BudgetCorrectionSplitRelationPicture ]

            // The item-level picture table has the same shape as the document table: one key
            // column, three defaults and two foreign keys.
            if (Schema.Table("BudgetCorrectionSplitRelationPicture").Exists())
            {
                Rename.Table("BudgetCorrectionSplitRelationPicture").To("BudgetMeasurementItemPicture");

                Rename.Column("BudgetCorrectionSplitRelationID").OnTable("BudgetMeasurementItemPicture").To("BudgetMeasurementItemID");

                Execute.Sql("sp_rename N'PK_BudgetCorrectionSplitRelationPicture', N'PK_BudgetMeasurementItemPicture', N'OBJECT'");
                Execute.Sql("sp_rename N'DF_BudgetCorrectionSplitRelationPicture_IsDeleted', N'DF_BudgetMeasurementItemPicture_IsDeleted', N'OBJECT'");
                Execute.Sql("sp_rename N'DF_BudgetCorrectionSplitRelationPicture_Created', N'DF_BudgetMeasurementItemPicture_Created', N'OBJECT'");
                Execute.Sql("sp_rename N'DF_BudgetCorrectionSplitRelationPicture_Modified', N'DF_BudgetMeasurementItemPicture_Modified', N'OBJECT'");
                Execute.Sql("sp_rename N'FK_BudgetCorrectionSplitRelationPicture_BudgetCorrectionSplitRelationID_BudgetCorrectionSplitRelation_ID'," +
                            " N'FK_BudgetMeasurementItemPicture_BudgetMeasurementItemID_BudgetMeasurementItem_ID', N'OBJECT'");
                Execute.Sql("sp_rename N'FK_BudgetCorrectionSplitRelationPicture_PictureID_Picture_ID', N'FK_BudgetMeasurementItemPicture_PictureID_Picture_ID', " +
                            "N'OBJECT'");
            }

            #endregion

            #region [ Budget ]

            // The Budget table keeps its name, so this block is guarded on the column rather than
            // on the table.
            if (Schema.Table("Budget").Column("IsCorrectionCompleted").Exists())
            {
                Rename.Column("IsCorrectionCompleted").OnTable("Budget").To("IsMeasurementCompleted");
                // The column rename above leaves its default constraint name unchanged, so the
                // default is renamed separately.
                Execute.Sql("sp_rename N'DF_Budget_IsCorrectionCompleted', N'DF_Budget_IsMeasurementCompleted', N'OBJECT'");
            }

            #endregion

            #region [ Trigger ]

            // The trigger drops run whichever table blocks ran. Each one looks up its trigger by
            // name in sys.triggers, so a missing trigger is skipped instead of raising an error. A
            // trigger keeps its name when its table is renamed, so these lookups use the old
            // correction names.
            Execute.Sql("if exists (select 1 from sys.triggers where name = 'tr_DimCorrectionType') drop TRIGGER tr_DimCorrectionType");
            Execute.Sql("if exists (select 1 from sys.triggers where name = 'tr_DimCorrectionStatus') drop TRIGGER tr_DimCorrectionStatus");
            Execute.Sql("if exists (select 1 from sys.triggers where name = 'tr_BudgetCorrection') drop TRIGGER tr_BudgetCorrection");
            Execute.Sql("if exists (select 1 from sys.triggers where name = 'tr_BudgetCorrectionSplit') drop TRIGGER tr_BudgetCorrectionSplit");
            Execute.Sql("if exists (select 1 from sys.triggers where name = 'tr_BudgetCorrectionSplitRelation') drop TRIGGER tr_BudgetCorrectionSplitRelation");
            Execute.Sql("if exists (select 1 from sys.triggers where name = 'tr_BudgetCorrectionDocument') drop TRIGGER tr_BudgetCorrectionDocument");
            Execute.Sql("if exists (select 1 from sys.triggers where name = 'tr_BudgetCorrectionPicture') drop TRIGGER tr_BudgetCorrectionPicture");
            Execute.Sql("if exists (select 1 from sys.triggers where name = 'tr_BudgetCorrectionSplitRelationDocument') drop TRIGGER " +
                        "tr_BudgetCorrectionSplitRelationDocument");
            Execute.Sql("if exists (select 1 from sys.triggers where name = 'tr_BudgetCorrectionSplitRelationPicture') drop TRIGGER " +
                        "tr_BudgetCorrectionSplitRelationPicture");

            #endregion
        }

        public override void Down()
        {
        }
    }
}
