using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Text.Json.Serialization.Metadata;

namespace Misazo.MeldeVan.Json;

/// <summary>
/// Provides methods to modify JSON type and property metadata for customizing serialization
/// and deserialization behavior.
/// </summary>
/// <remarks>Use this static class to enhance or adjust how objects are converted to and from JSON, such as
/// enforcing conditional serialization of properties. These modifiers are typically used with
/// System.Text.Json contract resolvers to extend or override default serialization logic. All methods are thread-safe
/// and can be invoked concurrently.</remarks>
public static class ContractModifiers
{
    /// <summary>
    /// Keyed by CLR type, so the reflection scan runs once per type no matter how many resolvers
    /// call this modifier.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, ReadOnlyDictionary<string, MethodInfo>>
        ShouldSerializeCache = new();

    /// <summary>
    /// Wires a parameterless instance method named ShouldSerialize plus the property name,
    /// returning bool, to that property's ShouldSerialize predicate.
    /// </summary>
    public static void ShouldSerialize(JsonTypeInfo jsonTypeInfo)
    {
        // The cached map is built from the property list seen on the first call for a type, so
        // later calls with different property names for the same type reuse that first scan.
        var shouldSerializeMethods = ShouldSerializeCache.GetOrAdd(jsonTypeInfo.Type, (_) =>
        {
            var dict = new Dictionary<string, MethodInfo>();
            foreach (JsonPropertyInfo propertyInfo in jsonTypeInfo.Properties)
            {
                // The lookup uses the JSON property name, so a property renamed through a naming
                // policy or attribute only matches a method spelled with the renamed name.
                var shouldSerializeMethod =
                    jsonTypeInfo.Type.GetMethod(
                        "ShouldSerialize" + propertyInfo.Name,
                        BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance
                    );

                // Methods with parameters or a non-bool return are ignored rather than failing, so
                // the property is then always written.
                if (shouldSerializeMethod != null &&
                    shouldSerializeMethod.ReturnType == typeof(bool) &&
                    shouldSerializeMethod.GetParameters().Length == 0)
                {
                    dict[propertyInfo.Name] = shouldSerializeMethod;
                }
            }

            return dict.AsReadOnly();
        });

        foreach (JsonPropertyInfo propertyInfo in jsonTypeInfo.Properties)
        {
            if (shouldSerializeMethods.TryGetValue(propertyInfo.Name, out MethodInfo? shouldSerializeMethod))
            {
                // The method is invoked by reflection on every write of the parent object; any
                // exception it throws surfaces from serialization wrapped in
                // TargetInvocationException.
                propertyInfo.ShouldSerialize = (parentObj, _) =>
                    (bool)shouldSerializeMethod.Invoke(parentObj, null)!;
            }
        }
    }
}
