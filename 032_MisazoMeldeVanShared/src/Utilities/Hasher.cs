/*
 * Hashes UTF-8 text with SHA-384 or MD5 and returns Base64, unlike Encryption.Md5, which returns
 * hex.
 */
using System;
using System.Security.Cryptography;
using System.Text;

// ReSharper disable ConsiderUsingConfigureAwait

namespace Misazo.MeldeVan.Shared.Utilities;

public static class Hasher
{
    public static string Get384Hash(string text)
    {
        var hash = SHA384.HashData(Encoding.UTF8.GetBytes(text));
        // The 48-byte SHA-384 digest becomes a 64-character Base64 string.
        return Convert.ToBase64String(hash);
    }

    public static string GetMd5Hash(string toHash)
    {
        var bytes = MD5.HashData(Encoding.UTF8.GetBytes(toHash));
        return Convert.ToBase64String(bytes);
    }
}
