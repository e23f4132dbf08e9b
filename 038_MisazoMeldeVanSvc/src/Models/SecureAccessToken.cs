/*
 * Keeps a token as a SecureString through the Encryption helper and returns it as plain text on
 * request. Only the constructor rejects null.
 */
using System;
using System.Security;
using Misazo.MeldeVan.Shared.Utilities;

namespace Misazo.MeldeVan.Svc.Models;

public class SecureAccessToken
{
    private SecureString _token = new();

    public SecureAccessToken(string token)
    {
        ArgumentNullException.ThrowIfNull(token);
        
        SetToken(token);
    }
    
    public void SetToken(string token)
    {
        _token = Encryption.ToSecureString(token);
    }

    public string ToInsecureString()
    {
        return Encryption.ToInsecureString(_token);
    }
}
