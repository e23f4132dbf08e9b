-- Stand-in for the server maintenance procedure dbo.DatabaseBackup (no registry serves the original): a full, checksummed backup
-- of the current database to a file named after the database and the time in the directory @Directory, through dbo.CommandExecute.
CREATE OR ALTER PROCEDURE [dbo].[DatabaseBackup]
    @Directory nvarchar(max),
    @Execute nvarchar(1) = N'Y'
AS
BEGIN
    SET NOCOUNT ON;
    DECLARE @File nvarchar(max) = @Directory
        + CASE WHEN RIGHT(@Directory, 1) IN (N'\', N'/') THEN N'' ELSE N'\' END
        + DB_NAME() + N'_' + FORMAT(SYSDATETIME(), N'yyyyMMdd_HHmmss') + N'.bak';
    DECLARE @Command nvarchar(max) = N'BACKUP DATABASE ' + QUOTENAME(DB_NAME()) + N' TO DISK = N'''
        + REPLACE(@File, N'''', N'''''') + N''' WITH CHECKSUM, INIT';
    EXEC [dbo].[CommandExecute] @Command = @Command, @Execute = @Execute;
END
