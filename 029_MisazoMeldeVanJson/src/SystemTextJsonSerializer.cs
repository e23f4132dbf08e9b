using System.Text.Json;

namespace Misazo.MeldeVan.Json;

/// <summary>
/// Provides methods to serialize and deserialize JSON data using the System.Text.Json library.
/// </summary>
/// <remarks>Use this class to convert .NET objects to and from their JSON representations. All serialization and
/// deserialization methods respect the JsonSerializerOptions provided to the instance. Exceptions are typically
/// propagated to the caller, with the exception of Try* methods, which return a failure result instead of
/// throwing. This class is thread-safe as long as the provided options are not modified after construction.</remarks>
public class SystemTextJsonSerializer : IJsonSerializer
{
    private readonly JsonSerializerOptions _defaultOptions;

    public SystemTextJsonSerializer(JsonSerializerOptions? options = null)
    {
        // Without options this falls back to indented output and none of the preset converters.
        _defaultOptions = options ?? new JsonSerializerOptions { WriteIndented = true };
    }

    public string Serialize<T>(T obj)
    {
        return JsonSerializer.Serialize(obj, _defaultOptions);
    }

    public void Serialize(Stream stream, object obj)
    {
        JsonSerializer.Serialize(stream, obj, _defaultOptions);
    }

    public Task SerializeAsync(Stream stream, object obj, CancellationToken cancellationToken = default)
    {
        return JsonSerializer.SerializeAsync(stream, obj, _defaultOptions, cancellationToken);
    }

    public T? Deserialize<T>(string json)
    {
        // Null, empty or whitespace input returns default instead of throwing from the parser.
        return string.IsNullOrWhiteSpace(json) ? default : JsonSerializer.Deserialize<T>(json, _defaultOptions);
    }

    public object? Deserialize(string json, Type returnType)
    {
        return string.IsNullOrWhiteSpace(json) ? null : JsonSerializer.Deserialize(json, returnType, _defaultOptions);
    }

    public T? Deserialize<T>(Stream stream)
    {
        // Only seekable streams can be checked for emptiness; an empty non-seekable stream reaches
        // the parser and throws.
        return stream.CanSeek && stream.Length == 0
            ? default
            : JsonSerializer.Deserialize<T>(stream, _defaultOptions);
    }

    public ValueTask<T?> DeserializeAsync<T>(Stream stream, CancellationToken cancellationToken = default)
    {
        // The conditional's default is the default ValueTask, which completes with default(T).
        return stream.CanSeek && stream.Length == 0
            ? default
            : JsonSerializer.DeserializeAsync<T?>(stream, _defaultOptions, cancellationToken);
    }

    /// <summary>
    /// Catches every exception, including argument errors and cancellation, and reports them all as
    /// a plain failure.
    /// </summary>
    public JsonTryDeserializeResult<object?> TryDeserialize(string json, Type returnType)
    {
        try
        {
            // Empty input takes the success path with a null value, not a failure.
            return JsonTryDeserializeResult<object?>.SuccessResult(Deserialize(json, returnType));
        }
        catch
        {
            return JsonTryDeserializeResult<object?>.Failure();
        }
    }

    public JsonTryDeserializeResult<T?> TryDeserialize<T>(string json)
    {
        try
        {
            return JsonTryDeserializeResult<T?>.SuccessResult(Deserialize<T>(json));
        }
        catch
        {
            return JsonTryDeserializeResult<T?>.Failure();
        }
    }

    public JsonTryDeserializeResult<T?> TryDeserialize<T>(Stream stream)
    {
        try
        {
            return JsonTryDeserializeResult<T?>.SuccessResult(Deserialize<T>(stream));
        }
        catch
        {
            return JsonTryDeserializeResult<T?>.Failure();
        }
    }

    public async ValueTask<JsonTryDeserializeResult<T?>> TryDeserializeAsync<T>(Stream stream,
        CancellationToken cancellationToken = default)
    {
        try
        {
            // Cancellation also ends in a failure result instead of a propagated
            // OperationCanceledException.
            var res = await DeserializeAsync<T>(stream, cancellationToken).ConfigureAwait(false);
            return JsonTryDeserializeResult<T?>.SuccessResult(res);
        }
        catch
        {
            return JsonTryDeserializeResult<T?>.Failure();
        }
    }
}
