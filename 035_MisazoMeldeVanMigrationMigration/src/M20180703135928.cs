/*
 * Gives each AdditionRegular row that lacks a reason text or a consequence text its own new, empty
 * Text row and links it. Two cursor scripts run in turn, one per column, and Down does nothing.
 */
using Dapper;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [FluentMigrator.Migration(20180703135928)]
    public class M20180703135928 : FluentMigrator.Migration
    {
        public override void Up()
        {

            // Walks each row whose ReasonTextId is null. For each, it inserts a Text row under a
            // fresh NEWID() key and then stores that key on the row, so the Text row exists before
            // it is referenced. If no row matches, the first fetch sets @@FETCH_STATUS nonzero and
            // the loop never runs.
            Execute.Sql(@"
                DECLARE @reasonTextId [uniqueidentifier]
                DECLARE @additionId [uniqueidentifier]

                DECLARE cs CURSOR FOR
				    SELECT [Id] FROM [AdditionRegular] 
                    WHERE 
                        [ReasonTextId] IS NULL;
                OPEN cs
				FETCH NEXT FROM cs INTO @additionId
				WHILE @@FETCH_STATUS = 0
				BEGIN
                    SET @reasonTextId = NEWID()
                    INSERT INTO [Text] ([Id]) VALUES(@reasonTextId)
                    UPDATE [AdditionRegular] SET [ReasonTextId] = @reasonTextId WHERE [Id] = @additionId                    
                    FETCH NEXT FROM cs INTO @additionId
                END
				CLOSE cs;  
				DEALLOCATE cs;
            ");
            // Same loop for ConsequenceTextId. Each row gets a Text row separate from its reason
            // text. The cursor name cs can be declared again because the first script deallocated
            // it.
            Execute.Sql(@"
                DECLARE @consequenceTextId [uniqueidentifier]
                DECLARE @additionId [uniqueidentifier]

                DECLARE cs CURSOR FOR
				    SELECT [Id] FROM [AdditionRegular] 
                    WHERE 
                        [consequenceTextId] IS NULL;
                OPEN cs
				FETCH NEXT FROM cs INTO @additionId
				WHILE @@FETCH_STATUS = 0
				BEGIN
                    SET @consequenceTextId = NEWID()
                    INSERT INTO [Text] ([Id]) VALUES(@consequenceTextId)
                    UPDATE [AdditionRegular] SET [ConsequenceTextId] = @consequenceTextId WHERE [Id] = @additionId                    
                    FETCH NEXT FROM cs INTO @additionId
                END
				CLOSE cs;  
				DEALLOCATE cs;
            ");
        }

        public override void Down()
        {
                     
            
        }
    }
} 
