using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Json;

namespace Misazo.MeldeVan.Application.UserDefinedSchema.Command;

public record SaveUserDefinedSchema(UserDefinedFieldType SchemaType, IOpenApiSchema Schema) : IRequest;

// Handles persistence of a schema for a user defined table
public class SaveUserDefinedSchemaHandler(IApplicationDbContext db) : IRequestHandler<SaveUserDefinedSchema>
{
    public async Task Handle(SaveUserDefinedSchema request, CancellationToken cancel)
    {
        // An unsaved new row gets a version 7 Guid; the default migration below is skipped for it
        // since it has no old schema.
        var entity = await db.UserDefinedField.Where(c => c.Type == request.SchemaType).FirstOrDefaultAsync(cancel).ConfigureAwait(false) ?? new UserDefinedField { Id = Guid.CreateVersion7() };

        // Update table-data that still holds the previous default value to the new default value
        // NOTE: this filter will perform badly if table is too large
        if (!entity.IsAdded() && !string.IsNullOrEmpty(entity.JsonSchema))
        {
            var originalSchema = new JsonSchemaString(entity.JsonSchema).ToOpenApiSchema();

            foreach (var (propertyName, value) in originalSchema.Properties)
            {
                // Properties with no old default are skipped, since no stored record can hold that
                // default.
                if (value.Default == null || value.Default.ToString() == string.Empty)
                    continue;

                // No reason to update if property has not been defined in request
                if (request.Schema.Properties.All(c => c.Key != propertyName))
                    continue;

                var defaultValue = value.GetDefaultValue().Value;
                var requestValue = request.Schema.Properties[propertyName].GetDefaultValue().Value;

                // Defaults compared as strings, so 5 and "5" count as equal and no update runs.
                if (requestValue?.ToString() == defaultValue?.ToString())
                    continue;

                // The selector is built as a JSON path, e.g. property Color gives $.Color.
                SqlParameter parameter1 = new()
                {
                    ParameterName = "@Selector", Value = $"$.{propertyName}"
                };

                SqlParameter parameter2 = new()
                {
                    ParameterName = "@NewValue", Value = requestValue ?? DBNull.Value
                };

                SqlParameter parameter3 = new()
                {
                    ParameterName = "@PrevValue", Value = defaultValue ?? DBNull.Value
                };

                // Rows are matched on the old default via JSON_VALUE, so records already edited to
                // other values stay untouched.
                var updateSql = "JSON_MODIFY([JsonProperties], @Selector, @NewValue)";
                // Date defaults are formatted in SQL so the stored JSON text keeps the
                // yyyy-MM-ddTHH:mm:ss.fff shape.
                if (requestValue is DateTime or DateTimeOffset)
                {
                    // https://github.com/dotnet/SqlClient/issues/830
                    updateSql = "JSON_MODIFY([JsonProperties], @Selector, FORMAT(@NewValue,'yyyy-MM-dd''T''HH:mm:ss.fff'))";
                }

                // The table carries the type's first-declared name; ToString() may give an alias (VendorInvoice for IncomingInvoice).
                var table = typeof(UserDefinedFieldType).GetFields(BindingFlags.Public | BindingFlags.Static).First(f => Equals(f.GetValue(null), request.SchemaType)).Name;
                // NOTE: JSON_VALUE will break Indexes unless persisted columns are defined.
                await db.ExecuteSqlRawAsync($"UPDATE [{table}] SET [JsonProperties] = {updateSql} WHERE JSON_VALUE([JsonProperties], @Selector) = @PrevValue", [parameter1, parameter2, parameter3], cancel).ConfigureAwait(false);
            }
        }

        // The schema is written after the data update, so the old defaults are read before being
        // replaced.
        entity.Type = request.SchemaType;
        entity.JsonSchema = request.Schema.ToJson();
        db.Track(entity);
        await db.SaveChangesAsync(cancel).ConfigureAwait(false);
    }
}
