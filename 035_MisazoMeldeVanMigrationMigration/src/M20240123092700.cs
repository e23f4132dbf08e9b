/*
 * Renames the SourceId column on four measurement tables to GeminiConnected names. The picture and
 * document tables both get GeminiConnectedAttachmentId. Only the MeasurementItem column is
 * checked, so once it is renamed, a rerun skips all four renames.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20240123092700)]
public class M20240123092700 : FluentMigrator.Migration
{
    public override void Up()
    {
        if (Schema.Table("MeasurementItem").Column("SourceId").Exists())
        {
            Rename.Column("SourceId").OnTable("MeasurementItem")
                .To("GeminiConnectedMeasurementId");

            Rename.Column("SourceId").OnTable("MeasurementObject")
                .To("GeminiConnectedMeasurementItemId");

            Rename.Column("SourceId").OnTable("MeasurementItemPicture")
                .To("GeminiConnectedAttachmentId");

            Rename.Column("SourceId").OnTable("MeasurementItemDocument")
                .To("GeminiConnectedAttachmentId");
        }
    }
    public override void Down() { }
}
