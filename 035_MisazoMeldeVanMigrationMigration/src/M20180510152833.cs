/*
 * Fills in missing links on Addition rows, and then changes status 0 to 5 on all additions. The
 * first script gives each addition without a description its own new empty Text row. The second
 * gives each addition that has none of the four subtype links a new AdditionRegular, with
 * PriceType 0 and two new empty Text rows for reason and consequence. Rows that were already
 * filled are skipped, so a second run creates nothing new. The status update, however, runs every
 * time.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20180510152833)]
public class M20180510152833 : FluentMigrator.Migration
{
	public override void Up()
	{
		// The cursor makes NEWID run once per addition, so each addition gets a separate Text row
		// rather than one shared row.
		Execute.Sql(@"
				DECLARE @additionId [uniqueidentifier]
				DECLARE @textId [uniqueidentifier]
				DECLARE cs CURSOR FOR
				    SELECT [Id] FROM [Addition] WHERE [DescriptionTextId] IS NULL;
				OPEN cs
				FETCH NEXT FROM cs INTO @additionId
				WHILE @@FETCH_STATUS = 0
				BEGIN
					SET @textId = NEWID()
					INSERT INTO [Text] ([Id]) VALUES(@textId)
					UPDATE [Addition] SET [DescriptionTextId] = @textId WHERE [Id] = @additionId
					FETCH NEXT FROM cs INTO @additionId
				END
				CLOSE cs;  
				DEALLOCATE cs;");

		// The two Text rows are inserted before AdditionRegular, which refers to them, and the
		// AdditionRegular row is inserted before the Addition row is pointed at it.
		Execute.Sql(@"
				DECLARE @additionId [uniqueidentifier]
				DECLARE @additionRegularId [uniqueidentifier]
                DECLARE @reasonTextId [uniqueidentifier]
                DECLARE @consequenceTextId [uniqueidentifier]
				DECLARE cs CURSOR FOR
				    SELECT [Id] FROM [Addition] 
                    WHERE 
                        [AdditionNs8405Id] IS NULL AND 
                        [AdditionNs8407Id] IS NULL AND 
                        [AdditionNs8415Id] IS NULL AND 
                        [AdditionRegularId] IS NULL;
				OPEN cs
				FETCH NEXT FROM cs INTO @additionId
				WHILE @@FETCH_STATUS = 0
				BEGIN
					SET @additionRegularId = NEWID()
                    SET @reasonTextId = NEWID()
                    SET @consequenceTextId = NEWID()
                    INSERT INTO [Text] ([Id]) VALUES(@reasonTextId)
                    INSERT INTO [Text] ([Id]) VALUES(@consequenceTextId)
					INSERT INTO [AdditionRegular] ([Id], [PriceType], [ReasonTextId], [ConsequenceTextId]) VALUES(@additionRegularId, 0, @reasonTextId, @consequenceTextId)
					UPDATE [Addition] SET [AdditionRegularId] = @additionRegularId WHERE [Id] = @additionId
					FETCH NEXT FROM cs INTO @additionId
				END
				CLOSE cs;  
				DEALLOCATE cs;");

		// update status to Frozen
		Execute.Sql("UPDATE [Addition] SET [AdditionStatus] = 5 WHERE [AdditionStatus] = 0");
	}

	public override void Down()
	{
	}
}
