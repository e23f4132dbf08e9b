namespace Misazo.MeldeVan.Json;

/// <summary>
/// Represents the result of a JSON deserialization operation, indicating whether the operation succeeded and, if so,
/// containing the resulting object.
/// </summary>
/// <remarks>Use this class to safely handle the outcome of JSON deserialization without relying on exceptions for
/// control flow. Always check the Success property before accessing the Value property to ensure the deserialized object
/// is valid.</remarks>
/// <typeparam name="T">The type of the object that was deserialized from JSON.</typeparam>
public class JsonTryDeserializeResult<T>
{
    /// <summary>
    /// Value is only meaningful when success is true; a failure leaves it at default.
    /// </summary>
    public JsonTryDeserializeResult(bool success, T? result = default)
    {
        Success = success;
        Value = result;
    }

    public bool Success { get; }

    public T? Value { get; }

    /// <summary>
    /// Enables tuple syntax such as var (ok, value) = serializer.TryDeserialize&lt;T&gt;(json).
    /// </summary>
    public void Deconstruct(out bool success, out T? result)
    {
        success = Success;
        result = Value;
    }
    
    /// <summary>
    /// Success may carry a null value, e.g. when the input was empty or the JSON literal null, so
    /// callers must still check Value.
    /// </summary>
    public static JsonTryDeserializeResult<T> SuccessResult(T? result)
    {
        return new JsonTryDeserializeResult<T>(true, result);
    }

    public static JsonTryDeserializeResult<T> Failure()
    {
        return new JsonTryDeserializeResult<T>(false);
    }
}
