-- Stand-in for the server maintenance procedure dbo.CommandExecute (no registry serves the original): runs the one command it is
-- given in the current database; @Execute = 'N' only prints it.
CREATE OR ALTER PROCEDURE [dbo].[CommandExecute]
    @Command nvarchar(max),
    @Execute nvarchar(1) = N'Y'
AS
BEGIN
    SET NOCOUNT ON;
    PRINT @Command;
    IF @Execute = N'Y'
        EXEC sp_executesql @Command;
END
