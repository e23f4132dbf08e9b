namespace Misazo.MeldeVan.Json;

/// <summary>
/// Defines methods for serializing and deserializing objects to and from JSON format.
/// </summary>
/// <remarks>Implementations of this interface provide support for both synchronous and asynchronous JSON
/// serialization and deserialization for use with streams and strings. All methods throw appropriate exceptions
/// if serialization fails, unless otherwise specified. Thread safety depends on the specific implementation. This
/// interface is suitable for scenarios such as web APIs, configuration management, and data interchange where JSON is
/// used.</remarks>
public interface IJsonSerializer
{
    string Serialize<T>(T obj);

    void Serialize(Stream stream, object obj);

    Task SerializeAsync(Stream stream, object obj, CancellationToken cancellationToken = default);

    /// <summary>
    /// Implementations shown here return default for empty text rather than throwing.
    /// </summary>
    T? Deserialize<T>(string json);

    object? Deserialize(string json, Type returnType);

    T? Deserialize<T>(Stream stream);

    ValueTask<T?> DeserializeAsync<T>(Stream stream, CancellationToken cancellationToken = default);

    /// <summary>
    /// Try methods report failure through the result instead of throwing, and a success may still
    /// hold null.
    /// </summary>
    JsonTryDeserializeResult<T?> TryDeserialize<T>(string json);

    JsonTryDeserializeResult<object?> TryDeserialize(string json, Type returnType);

    JsonTryDeserializeResult<T?> TryDeserialize<T>(Stream stream);

    ValueTask<JsonTryDeserializeResult<T?>> TryDeserializeAsync<T>(Stream stream,
        CancellationToken cancellationToken = default);
}
