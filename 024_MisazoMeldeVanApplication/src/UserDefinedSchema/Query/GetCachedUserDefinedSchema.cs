/*
 * Reads the stored JSON schema for one user-defined field type and returns it as an OpenAPI
 * schema. The request implements ICacheable through a per-type Key that matches the
 * SaveUserDefinedSchemaInvalidator key.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Json;

namespace Misazo.MeldeVan.Application.UserDefinedSchema.Query;

// Will store in memory if called several time
// Can be sent with cache invalidator
public class GetCachedUserDefinedSchema(UserDefinedFieldType type) : IRequest<IOpenApiSchema>, ICacheable
{
    /// <summary>
    /// The key is GetCachedUserDefinedSchema_ followed by the enum value's text; changing the
    /// format breaks the match with the invalidator.
    /// </summary>
    public string Key => $"{nameof(GetCachedUserDefinedSchema)}_{SchemaType}";
    public UserDefinedFieldType SchemaType { get; } = type;
}

public class GetCachedUserDefinedSchemaHandler(IApplicationDbContext db) : IRequestHandler<GetCachedUserDefinedSchema, IOpenApiSchema>
{
    public async Task<IOpenApiSchema> Handle(GetCachedUserDefinedSchema request, CancellationToken cancel)
    {
        var field = await db.UserDefinedField.Where(c => c.Type == request.SchemaType).Select(c => c.JsonSchema).FirstOrDefaultAsync(cancel).ConfigureAwait(false);
        // If no row exists for the type, field is null and is still passed to JsonSchemaString.
        return new JsonSchemaString(field).ToOpenApiSchema();
    }
}
