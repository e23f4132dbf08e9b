/*
 * Adds helpers for FluentMigrator migrations: unbounded string column types, a raw SQL step that
 * drops any foreign key on a given column, and a row insert built from an entity's mapped
 * properties. InsertEntity reads members by reflection once per runtime type and reuses them
 * through a static cache shared by all calls.
 */
using FluentMigrator.Builders.Alter.Table;
using FluentMigrator.Builders.Create.Table;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using FastMember;
using FluentMigrator.Builders.Execute;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Migration.Extensions;

static class MigratorExtensions
{
    /// <summary>
    /// Passing int.MaxValue as the length requests the provider's unbounded string type.
    /// </summary>
    public static ICreateTableColumnOptionOrWithColumnSyntax AsMaxString(this ICreateTableColumnAsTypeSyntax createTableColumnAsTypeSyntax) => createTableColumnAsTypeSyntax.AsString(int.MaxValue);
    public static IAlterTableColumnOptionOrAddColumnOrAlterColumnSyntax AsMaxString(this IAlterTableColumnAsTypeSyntax alterTableColumnAsTypeSyntax) => alterTableColumnAsTypeSyntax.AsString(int.MaxValue);

    public static void DropForeignKey(this IExecuteExpressionRoot execute, string parentTable, string parentColumn)
    {
        // Single quotes are doubled because both names are spliced into N'...' literals in the SQL
        // below.
        var table = parentTable?.Replace("'", "''");
        var column = parentColumn?.Replace("'", "''");
        // Finds one constraint name by table and column; if none matches, @fk stays null and
        // nothing is dropped.
        execute.Sql(@$"declare @fk nvarchar(500)
declare @sql nvarchar(2000)
declare @table sysname = N'{table}'
select @fk = OBJECT_NAME(constraint_object_id) from sys.foreign_key_columns
where OBJECT_NAME( parent_object_id)=@table and COL_NAME(parent_object_id,parent_column_id)=N'{column}'
if @fk is not null
begin
	SET @sql = CONCAT('ALTER TABLE ', QUOTENAME(@table), ' DROP CONSTRAINT ', QUOTENAME(@fk))
	EXECUTE(@sql)
end");
    }

    /// <summary>
    /// Member lists per type, filled on the first insert of each runtime type and reused
    /// afterwards.
    /// </summary>
    private static readonly Dictionary<Type, List<Member>> Members = new();
    public static void InsertEntity<TEntity>(this FluentMigrator.Migration migration, TEntity entity)
        where TEntity : IEntity
    {
        Type type = entity.GetType();
        TypeAccessor accessor = TypeAccessor.Create(type);

        if (!Members.TryGetValue(type, out var members))
        {
            var exclude = new[] { nameof(entity.Created), nameof(entity.Modified), nameof(entity.RowVersion) };
            members = accessor.GetMembers()
                .Where(x =>
                    //The following properties should be skipped
                    !exclude.Contains(x.Name)
                    //Only columns are mapped in the database
                    && (x.Type.IsValueType || x.Type == typeof(string))
                    && x.GetAttribute(typeof(NotMappedAttribute), false) == null)
                .ToList();

            Members.Add(type, members);
        }

        // Enum values are converted to their underlying integral type via GetTypeCode, so an
        // int-backed enum is stored as its number.
        var values = members.ToDictionary(c => c.Name, c => c.Type.IsEnum ? Convert.ChangeType(accessor[entity, c.Name], ((Enum)accessor[entity, c.Name]).GetTypeCode()) : accessor[entity, c.Name]);
        // The target table is named after the entity's runtime class.
        migration.Insert.IntoTable(entity.GetType().Name).Row(values);
    }
}
