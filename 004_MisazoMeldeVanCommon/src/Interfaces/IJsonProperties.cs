/*
 * Keeps a JSON copy of an object's dynamic properties. UpdateJsonProperties must be called to
 * refresh it and stores null when there are none; as a default interface method it is reached only
 * through the interface type.
 */
using System.Dynamic;
using System.Linq;
using System.Text.Json;

namespace Misazo.MeldeVan.Common.Interfaces;

public interface IJsonProperties
{
    ExpandoObject DynamicProperties { get; }
    string JsonProperties { get; set; }

    public void UpdateJsonProperties()
    {
        JsonProperties = DynamicProperties.Any()
            ? JsonSerializer.Serialize(DynamicProperties)
            : null;
    }
}
