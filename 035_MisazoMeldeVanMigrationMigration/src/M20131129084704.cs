/*
 * Removes the tbl_ prefix from table and constraint names and then backfills note text for
 * budgets, in three SQL batches whose order matters. The first drops every view and renames each
 * tbl_ base table, the second renames constraints still carrying tbl_, and the third uses the new
 * names Budget and Text, so it depends on the first. Dropping views first leaves none referring to
 * a table name that no longer exists.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20131129084704)]
    public class M20131129084704 : FluentMigrator.Migration
    {
        public override void Up()
        {
            
            // Names are copied into the table variable @T before each cursor opens, so the cursor
            // walks a fixed list rather than the catalog that the drops and renames are changing.
            // REPLACE strips every occurrence of tbl_, so tbl_Budget becomes Budget, and sp_rename
            // with OBJECT renames the table itself.
            Execute.Sql(@"
            DECLARE @Table NVARCHAR(50);
            DECLARE @NewTable NVARCHAR(50);
            DECLARE @View NVARCHAR(50);
            DECLARE @SQL NVARCHAR(MAX);
            DECLARE @T table (name nvarchar(50))

            --------------------------------------------------------------------------------------------------------

            INSERT INTO @T SELECT TABLE_NAME FROM INFORMATION_SCHEMA.VIEWS

            DECLARE ViewCursor CURSOR FOR
            SELECT name FROM @T

            OPEN ViewCursor;
            FETCH NEXT FROM ViewCursor INTO @View;

            WHILE @@FETCH_STATUS = 0
            BEGIN
	            EXECUTE('DROP VIEW [' + @View + ']');
	            FETCH NEXT FROM ViewCursor INTO @View;
            END;

            CLOSE ViewCursor;
            DEALLOCATE ViewCursor;

            --------------------------------------------------------------------------------------------------------

            DELETE FROM @T
            INSERT INTO @T SELECT TABLE_NAME FROM information_schema.tables WHERE TABLE_TYPE = 'BASE TABLE' AND TABLE_NAME LIKE 'tbl_%'

            DECLARE TableCursor CURSOR FOR
            SELECT name FROM @T

            OPEN TableCursor;
            FETCH NEXT FROM TableCursor INTO @Table;

            WHILE @@FETCH_STATUS = 0
            BEGIN

	            SET @NewTable = REPLACE(@Table, 'tbl_', '');
	            EXEC sp_rename @Table, @NewTable, 'OBJECT';
	
	            FETCH NEXT FROM TableCursor INTO @Table;
            END;

            CLOSE TableCursor;
            DEALLOCATE TableCursor;");


            // Constraint names keep their tbl_ text after a table rename, so each constraint in
            // sys.objects with tbl_ in its name is renamed with that text removed, for example
            // PK_tbl_Budget to PK_Budget. The sp_rename call is built as a string with doubled
            // quotes and run by EXEC.
            Execute.Sql(@"
            DECLARE @T TABLE (Name NVARCHAR(MAX));
            DECLARE @ConstraintName NVARCHAR(MAX);
            DECLARE @Sql NVARCHAR(MAX);
            INSERT INTO @T SELECT OBJECT_NAME(OBJECT_ID) FROM sys.objects WHERE type_desc LIKE '%CONSTRAINT' AND OBJECT_NAME(OBJECT_ID) LIKE '%tbl_%';

            DECLARE ConstraintCursor CURSOR FOR
            SELECT Name FROM @T

            OPEN ConstraintCursor;
            FETCH NEXT FROM ConstraintCursor INTO @ConstraintName;

            WHILE @@FETCH_STATUS = 0
            BEGIN
	            SET @Sql = 'sp_rename N''' + @ConstraintName + ''', N''' + REPLACE(@ConstraintName, 'tbl_', '') + ''', N''OBJECT''';
	            EXEC(@Sql);
	            FETCH NEXT FROM ConstraintCursor INTO @ConstraintName;
            END;

            CLOSE ConstraintCursor;
            DEALLOCATE ConstraintCursor;");

            // Gives each Budget row lacking a note link a new empty Text row: a fresh NEWID is
            // inserted into Text and written to the missing InternalNoteTextID or
            // ExternalNoteTextID, so a budget missing both gets two separate Text rows.
            Execute.Sql(@"
            DECLARE @BudgetID UNIQUEIDENTIFIER, @InternalNoteTextID UNIQUEIDENTIFIER, @ExternalNoteTextID UNIQUEIDENTIFIER, @TextID UNIQUEIDENTIFIER
            DECLARE @Data CURSOR

            SET @Data = CURSOR FOR SELECT ID, InternalNoteTextID, ExternalNoteTextID FROM Budget WHERE InternalNoteTextID IS NULL OR ExternalNoteTextID IS NULL

            OPEN @Data
            FETCH NEXT FROM @Data INTO @BudgetID, @InternalNoteTextID, @ExternalNoteTextID
            WHILE @@FETCH_STATUS = 0
            BEGIN

                  IF (@InternalNoteTextID IS NULL)
                  BEGIN
                        SET @TextID = NEWID()
                        INSERT INTO [Text] (ID) VALUES(@TextID)
                        UPDATE [Budget] SET InternalNoteTextID = @TextID WHERE ID = @BudgetID
                  END
      
                  IF (@ExternalNoteTextID IS NULL)
                  BEGIN
                        SET @TextID = NEWID()
                        INSERT INTO [Text] (ID) VALUES(@TextID)
                        UPDATE [Budget] SET ExternalNoteTextID = @TextID WHERE ID = @BudgetID
                  END

            FETCH NEXT FROM @Data INTO @BudgetID, @InternalNoteTextID, @ExternalNoteTextID
            END

            CLOSE @Data
            DEALLOCATE @Data");
        }

        public override void Down()
        {
        }

    }
}
