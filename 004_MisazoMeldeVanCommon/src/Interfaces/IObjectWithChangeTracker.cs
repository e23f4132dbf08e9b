/*
 * Exposes a change tracker, which is kept out of JSON serialization.
 */
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Common.Interfaces;

public interface IObjectWithChangeTracker
{
    [JsonIgnore]
    ObjectChangeTracker ChangeTracker { get; }
}
