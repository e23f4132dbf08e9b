-- Turns the clustered primary key of each of the database's own tables into a nonclustered one, with the same name and
-- columns; the foreign keys that reference it are dropped first and made again after. A key that is nonclustered already
-- is left as it is.
DECLARE @TableId int, @Table nvarchar(300), @Pk sysname, @Columns nvarchar(max), @DropFks nvarchar(max), @AddFks nvarchar(max), @Sql nvarchar(max);
DECLARE Keys CURSOR LOCAL STATIC FOR
SELECT t.[object_id], QUOTENAME(SCHEMA_NAME(t.[schema_id])) + N'.' + QUOTENAME(t.[name]), k.[name]
FROM sys.key_constraints k
JOIN sys.tables t ON t.[object_id] = k.parent_object_id
JOIN sys.indexes i ON i.[object_id] = k.parent_object_id AND i.index_id = k.unique_index_id
WHERE k.[type] = 'PK' AND i.[type] = 1 AND t.is_ms_shipped = 0;
OPEN Keys;
FETCH NEXT FROM Keys INTO @TableId, @Table, @Pk;
WHILE @@FETCH_STATUS = 0
BEGIN
    SELECT @Columns = STRING_AGG(CONVERT(nvarchar(max), QUOTENAME(c.[name]) + CASE WHEN ic.is_descending_key = 1 THEN N' DESC' ELSE N'' END), N', ')
        WITHIN GROUP (ORDER BY ic.key_ordinal)
    FROM sys.key_constraints k
    JOIN sys.index_columns ic ON ic.[object_id] = k.parent_object_id AND ic.index_id = k.unique_index_id
    JOIN sys.columns c ON c.[object_id] = ic.[object_id] AND c.column_id = ic.column_id
    WHERE k.parent_object_id = @TableId AND k.[type] = 'PK';

    SELECT @DropFks = STRING_AGG(CONVERT(nvarchar(max), N'ALTER TABLE ' + x.[Source] + N' DROP CONSTRAINT ' + QUOTENAME(x.[name])), N'; '),
           @AddFks = STRING_AGG(CONVERT(nvarchar(max), N'ALTER TABLE ' + x.[Source] + N' WITH CHECK ADD CONSTRAINT ' + QUOTENAME(x.[name])
               + N' FOREIGN KEY (' + x.[From] + N') REFERENCES ' + @Table + N' (' + x.[To] + N') ON DELETE '
               + REPLACE(x.delete_referential_action_desc, N'_', N' ') + N' ON UPDATE ' + REPLACE(x.update_referential_action_desc, N'_', N' ')), N'; ')
    FROM (
        SELECT fk.[name], fk.delete_referential_action_desc, fk.update_referential_action_desc,
               QUOTENAME(OBJECT_SCHEMA_NAME(fk.parent_object_id)) + N'.' + QUOTENAME(OBJECT_NAME(fk.parent_object_id)) AS [Source],
               (SELECT STRING_AGG(CONVERT(nvarchar(max), QUOTENAME(COL_NAME(fc.parent_object_id, fc.parent_column_id))), N', ')
                    WITHIN GROUP (ORDER BY fc.constraint_column_id)
                FROM sys.foreign_key_columns fc WHERE fc.constraint_object_id = fk.[object_id]) AS [From],
               (SELECT STRING_AGG(CONVERT(nvarchar(max), QUOTENAME(COL_NAME(fc.referenced_object_id, fc.referenced_column_id))), N', ')
                    WITHIN GROUP (ORDER BY fc.constraint_column_id)
                FROM sys.foreign_key_columns fc WHERE fc.constraint_object_id = fk.[object_id]) AS [To]
        FROM sys.foreign_keys fk
        WHERE fk.referenced_object_id = @TableId) x;

    SET @Sql = ISNULL(@DropFks + N'; ', N'')
        + N'ALTER TABLE ' + @Table + N' DROP CONSTRAINT ' + QUOTENAME(@Pk) + N'; '
        + N'ALTER TABLE ' + @Table + N' ADD CONSTRAINT ' + QUOTENAME(@Pk) + N' PRIMARY KEY NONCLUSTERED (' + @Columns + N')'
        + ISNULL(N'; ' + @AddFks, N'');
    EXEC sp_executesql @Sql;
    FETCH NEXT FROM Keys INTO @TableId, @Table, @Pk;
END
CLOSE Keys;
DEALLOCATE Keys;
