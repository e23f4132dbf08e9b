-- Stand-in for the server maintenance procedure dbo.IndexOptimize (no registry serves the original): rebuilds the indexes of the
-- current database's tables that are more fragmented than @FragmentationLevel2 and reorganizes those above @FragmentationLevel1,
-- each through dbo.CommandExecute.
CREATE OR ALTER PROCEDURE [dbo].[IndexOptimize]
    @FragmentationLevel1 int = 5,
    @FragmentationLevel2 int = 30,
    @Execute nvarchar(1) = N'Y'
AS
BEGIN
    SET NOCOUNT ON;
    DECLARE @Command nvarchar(max);
    DECLARE Indexes CURSOR LOCAL FAST_FORWARD FOR
    SELECT N'ALTER INDEX ' + QUOTENAME(i.[name]) + N' ON ' + QUOTENAME(OBJECT_SCHEMA_NAME(i.[object_id])) + N'.' + QUOTENAME(OBJECT_NAME(i.[object_id]))
           + CASE WHEN s.avg_fragmentation_in_percent > @FragmentationLevel2 THEN N' REBUILD' ELSE N' REORGANIZE' END
    FROM sys.dm_db_index_physical_stats(DB_ID(), NULL, NULL, NULL, 'LIMITED') s
    JOIN sys.indexes i ON i.[object_id] = s.[object_id] AND i.index_id = s.index_id
    WHERE i.[name] IS NOT NULL AND OBJECTPROPERTY(i.[object_id], 'IsUserTable') = 1
      AND s.avg_fragmentation_in_percent >= @FragmentationLevel1;
    OPEN Indexes;
    FETCH NEXT FROM Indexes INTO @Command;
    WHILE @@FETCH_STATUS = 0
    BEGIN
        EXEC [dbo].[CommandExecute] @Command = @Command, @Execute = @Execute;
        FETCH NEXT FROM Indexes INTO @Command;
    END
    CLOSE Indexes;
    DEALLOCATE Indexes;
END
