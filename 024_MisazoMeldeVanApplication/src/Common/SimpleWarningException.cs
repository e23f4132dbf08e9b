using System.Diagnostics.CodeAnalysis;

namespace Misazo.MeldeVan.Application;

/// <summary>
/// A warning for the user that carries only its message.
/// </summary>
public class SimpleWarningException(string message) : Exception(message)
{
    [DoesNotReturn]
    public static void Throw(string message) => throw new SimpleWarningException(message);
}
