/*
 * Stores an MSAL token cache in one file, encrypted with Windows data protection for the current
 * user. Bind registers callbacks that load the file before each cache access and rewrite it after
 * any change.
 */
using System.Security.Cryptography;
using Microsoft.Identity.Client;

namespace Misazo.MeldeVan.ActiveDirectory;

public interface ITokenCacheProvider
{
    void Bind(ITokenCache tokenCache);
}

public class InFileTokenCacheProvider(string fileName) : ITokenCacheProvider
{
    private readonly string _fileName = fileName;

    public void Bind(ITokenCache tokenCache)
    {
        tokenCache.SetBeforeAccess(BeforeAccessNotification);
        tokenCache.SetAfterAccess(AfterAccessNotification);
    }

    /// <summary>
    /// Static, so every instance shares one lock, whatever its file name.
    /// </summary>
    private static readonly Lock FileLock = new();

    private void BeforeAccessNotification(TokenCacheNotificationArgs args)
    {
        using var _ = FileLock.EnterScope();
        // A missing file passes null, which leaves an empty cache. False keeps the in-memory
        // entries rather than clearing them first.
        args.TokenCache.DeserializeMsalV3(File.Exists(_fileName)
            ? ProtectedData.Unprotect(File.ReadAllBytes(_fileName), null, DataProtectionScope.CurrentUser)
            : null, false);
    }

    private void AfterAccessNotification(TokenCacheNotificationArgs args)
    {
        // Writes the file only after a change, so plain reads don't rewrite it.
        if (!args.HasStateChanged) return;

        using var _ = FileLock.EnterScope();
        File.WriteAllBytes(_fileName,
            ProtectedData.Protect(args.TokenCache.SerializeMsalV3(), null, DataProtectionScope.CurrentUser));
    }
}
