/*
 * Moves each undeleted BudgetMeasurementItem's SourceDescription into a new Text row linked
 * through InternalNoteTextId, then drops the column, so the copy must finish before the drop; once
 * the column is gone, reruns do nothing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20160809150304)]
	public class M20160809150304 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (Schema.Table("BudgetMeasurementItem").Column("SourceDescription").Exists())
			{
				// ON 0 = 1 never matches, so MERGE inserts one Text per selected row, and its
				// OUTPUT, unlike INSERT...SELECT, can return the source bmi.[Id] beside the new
				// Text Id for the UPDATE. Plain becomes "dd.mm.yyyy hh:mi:", CRLF, the
				// description, two CRLFs.
				Execute.Sql(@"
                CREATE TABLE #tempIds
                (
	                TextId UNIQUEIDENTIFIER,
	                BudgetMeasurementItemId UNIQUEIDENTIFIER
                )

                MERGE INTO [Text] AS t
                USING (SELECT * FROM [BudgetMeasurementItem] WHERE [SourceDescription] IS NOT NULL AND [InternalNoteTextId] IS NULL AND [IsDeleted] = 0) AS bmi
	                ON 0 = 1 --t.[Id] = bmi.[InternalNoteTextId]
                WHEN NOT MATCHED THEN
	                INSERT ([Id], [Plain])
	                VALUES (NEWID(), CONVERT(VARCHAR(10), GETDATE(), 104) + ' ' + CONVERT(VARCHAR(5), GETDATE(), 108) + ':' + CHAR(13) + CHAR(10) + bmi.[SourceDescription] + CHAR(13) + CHAR(10) + CHAR(13) + CHAR(10))
                OUTPUT INSERTED.[Id], bmi.[Id]
	                INTO #tempIds;

                UPDATE bmi
                SET bmi.[InternalNoteTextId] = t.[TextId]
                FROM 
	                [BudgetMeasurementItem] AS bmi
	                JOIN #tempIds AS t ON t.[BudgetMeasurementItemId] = bmi.[Id]

                DROP TABLE #tempIds");

				Delete.Column("SourceDescription").FromTable("BudgetMeasurementItem");
			}
		}

		public override void Down()
		{
		}
	}
}
