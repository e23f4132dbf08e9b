/*
 * Holds one value of T per async flow. The AsyncLocal is static, so every provider of the same T
 * shares it, and InitContext replaces the value for the current flow.
 */
using System.Threading;

namespace Misazo.MeldeVan.Common;

public class ExecutionContextProvider<T> where T : new()
{
    private static readonly AsyncLocal<T> AsyncLocal = new();

    public T InitContext()
    {
        AsyncLocal.Value = new T();
        return AsyncLocal.Value;
    }

    public T GetContext()
    {
        return AsyncLocal.Value;
    }
}
