namespace Misazo.MeldeVan.Json;

/// <summary>
/// Provides a JSON serializer implementation that performs no actual serialization or deserialization.
/// </summary>
/// <remarks>All methods in this class return default values, empty results or failure results, effectively disabling JSON
/// processing. Use NoOpJsonSerializer in scenarios where JSON serialization or deserialization is not required, such as
/// for testing, placeholder implementations, or when disabling JSON support in an application.</remarks>
public class NoOpJsonSerializer : IJsonSerializer
{
    public string Serialize<T>(T obj)
    {
        return string.Empty;
    }

    public void Serialize(Stream stream, object obj)
    {
    }

    public Task SerializeAsync(Stream stream, object obj, CancellationToken cancellationToken = default)
    {
        return Task.CompletedTask;
    }

    public T? Deserialize<T>(string json)
    {
        return default;
    }

    public object? Deserialize(string json, Type returnType)
    {
        // Like the other Deserialize overloads this returns the default value of the requested type.
        return returnType.IsValueType ? Activator.CreateInstance(returnType) : null;
    }

    public T? Deserialize<T>(Stream stream)
    {
        return default;
    }

    public ValueTask<T?> DeserializeAsync<T>(Stream stream, CancellationToken cancellationToken = default)
    {
        return ValueTask.FromResult<T?>(default);
    }

    /// <summary>
    /// Every Try method reports failure, so callers relying on Success always take their fallback
    /// path.
    /// </summary>
    public JsonTryDeserializeResult<T?> TryDeserialize<T>(string json)
    {
        return JsonTryDeserializeResult<T?>.Failure();
    }

    public JsonTryDeserializeResult<object?> TryDeserialize(string json, Type returnType)
    {
        return JsonTryDeserializeResult<object?>.Failure();
    }

    public JsonTryDeserializeResult<T?> TryDeserialize<T>(Stream stream)
    {
        return JsonTryDeserializeResult<T?>.Failure();
    }

    public ValueTask<JsonTryDeserializeResult<T?>> TryDeserializeAsync<T>(Stream stream,
        CancellationToken cancellationToken = default)
    {
        return ValueTask.FromResult(JsonTryDeserializeResult<T?>.Failure());
    }
}
