/*
 * AES-CBC string encryption with Base64 output, plus SecureString conversions and an MD5 hex
 * digest. EncryptString and DecryptString form a pair: both turn the SecureString key into ASCII
 * bytes. The plaintext travels as one line of text, so decryption returns only the part before the
 * first line break.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace Misazo.MeldeVan.Shared.Utilities;

public static class Encryption
{
	public static string EncryptString(SecureString input, SecureString key, byte[] vector)
	{
		using var encryptor = Aes.Create();
		encryptor.Mode = CipherMode.CBC;
		// The key must encode to 16, 24 or 32 ASCII bytes and the vector must be 16 bytes, or
		// these setters throw.
		encryptor.Key  = Encoding.ASCII.GetBytes(ToInsecureString(key));
		encryptor.IV   = vector;
		var cryptoTransform = encryptor.CreateEncryptor(encryptor.Key, encryptor.IV);
		using var encryptedStream = new MemoryStream();
		using var cryptoStream    = new CryptoStream(encryptedStream, cryptoTransform, CryptoStreamMode.Write);
		// Disposing the writer closes the CryptoStream, which writes the final padded block before
		// encryptedStream is read.
		using (var streamWriter = new StreamWriter(cryptoStream))
		{
			streamWriter.WriteLine(ToInsecureString(input));
		}

		return Convert.ToBase64String(encryptedStream.ToArray());
	}

	public static SecureString DecryptString(string encrypted, SecureString key, byte[] vector)
	{
		using var encryptor = Aes.Create();
		encryptor.Mode = CipherMode.CBC;
		encryptor.Key  = Encoding.ASCII.GetBytes(ToInsecureString(key));
		encryptor.IV   = vector;
		var cryptoTransform = encryptor.CreateDecryptor(encryptor.Key, encryptor.IV);
		try
		{
			// Any failure while reading the ciphertext, such as bad Base64, a wrong key or bad
			// padding, makes the method return null instead of throwing.
			using var encryptedStream = new MemoryStream(Convert.FromBase64String(encrypted));
			using var cryptoStream    = new CryptoStream(encryptedStream, cryptoTransform, CryptoStreamMode.Read);
			using var streamReader    = new StreamReader(cryptoStream);
			return ToSecureString(streamReader.ReadLine());
		}
		catch
		{
			return null;
		}
	}

	public static SecureString ToSecureString(string input)
	{
		var secure = new SecureString();
		// The input must not be null, and the returned SecureString is read-only.
		foreach (var c in input)
		{
			secure.AppendChar(c);
		}

		secure.MakeReadOnly();
		return secure;
	}

	public static string ToInsecureString(SecureString input)
	{
		var returnValue = string.Empty;
		if (input != null)
		{
			var ptr = Marshal.SecureStringToBSTR(input);
			try
			{
				returnValue = Marshal.PtrToStringBSTR(ptr);
			}
			finally
			{
				Marshal.ZeroFreeBSTR(ptr);
			}
		}

		return returnValue;
	}

    public static string Md5(string str)
    {
        // Encoding.Default is UTF-8 on the .NET versions that provide MD5.HashData; the digest is
        // written as 32 lowercase hex digits.
        var hash = MD5.HashData(Encoding.Default.GetBytes(str));
        var sb = new StringBuilder();
        foreach (var t in hash)
            sb.Append(t.ToString("x2"));

        return sb.ToString();
    }
}
