/*
 * Immutable set of a database's id, name and group, set only by initializers.
 */
using System;

namespace Misazo.MeldeVan.Svc.Models;

public class EndpointModel
{
    public Guid DatabaseId { get; init; }
    
    public string DatabaseName { get; init; }
    
    public string Group { get; init; }
}
