using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Infrastructure.Services;

public class SourceWorkCodeLookup : ISourceWorkCodeLookup
{
    /// <summary>
    /// The embedded list is parsed once, on first lookup, and shared by all instances.
    /// </summary>
    private static readonly Lazy<Dictionary<string, Dictionary<string, string>>> LazyPatterns =
        new(GetSourceWorkCodes);

    private static Dictionary<string, Dictionary<string, string>> Patterns => LazyPatterns.Value;

    /// <summary>
    /// Reads SourceWorkCodeFile, and returns a Dictionary indexed by and containging codes with syntax patterns found in
    /// the file. Index is the code up to the last '.', or its first character if there is no '.'.
    /// Example formats: AXX.XXX.002.XX
    ///                  VY.YBX.XXXA
    /// The parser will convert x => [0-9]{2}, y => [0-9]{3} and - => [0-9], and allows an optional trailing A.
    /// </summary>
    private static Dictionary<string, Dictionary<string, string>> GetSourceWorkCodes()
    {
        var ret = new Dictionary<string, Dictionary<string, string>>();
        var as1 = Assembly.GetExecutingAssembly();
        using var resourceStream = as1.GetEmbeddedResourceStream(c => c.EndsWith("SourceWorkCodes.txt"));
        using var stream = new StreamReader(resourceStream);
        foreach (var code in ReadLines(stream))
        {
            // Codes sharing the same prefix before the last '.' share one bucket, e.g.
            // "AXX.XXX.002.XX" goes under "AXX.XXX.002".
            var index = GetIndex(code);
            if (!ret.ContainsKey(index))
            {
                ret[index] = new Dictionary<string, string>();
            }

            var pattern = GetPattern(code);
            // A later line with the same pattern overwrites the earlier code.
            ret[index][pattern] = code;
        }

        return ret;
    }

    private static string GetIndex(string str)
    {
        var k = str.LastIndexOf('.');
        // Throws on an empty string, since there is no first character; an empty line in the file
        // would fail here.
        return k != -1 ? str[..k] : str[0].ToString();
    }

    /// <summary>
    /// Splits only on CR LF pairs; a lone LF or CR stays inside the line.
    /// </summary>
    private static IEnumerable<string> ReadLines(StreamReader stream)
    {
        var sb = new StringBuilder();
        var symbol = stream.Peek();
        while (symbol != -1)
        {
            symbol = stream.Read();
            if (symbol == '\r' && stream.Peek() == '\n')
            {
                // Skip the linefeed character if it immediately follows a carriage return
                stream.Read();
                var line = sb.ToString();
                sb.Clear();
                yield return line;
            }
            else if (symbol != -1)
            {
                sb.Append((char) symbol);
            }
        }

        // The text after the last CR LF is always returned, so a trailing CR LF yields a final
        // empty line.
        yield return sb.ToString();
    }

    private static string GetPattern(string code)
    {
        if (!string.IsNullOrEmpty(code))
        {
            var str = new StringBuilder(code);
            // Dots are escaped first so the later replacements, which insert no dots, are not
            // affected.
            str.Replace(".", "\\.");
            // Each placeholder still matches itself literally, e.g. "x" matches "x" or two digits
            // such as "42".
            str.Replace("-", "(\\-|[0-9]{1})");
            str.Replace("x", "(x|[0-9]{2})");
            str.Replace("y", "(y|[0-9]{3})");
            return $"^{str}A?$";
        }

        return null;
    }

    public string Lookup(string code)
    {
        if (string.IsNullOrWhiteSpace(code))
        {
            return null;
        }

        // The input is bucketed by the same rule as the file, so its prefix before the last '.'
        // must equal a listed code's prefix literally, without placeholder matching.
        var index = GetIndex(code);

        if (Patterns.TryGetValue(index, out var pattern))
        {
            foreach (var (key, value) in pattern)
            {
                // The first matching pattern in dictionary order wins, so overlapping patterns in
                // one bucket give an unspecified choice.
                if (Regex.IsMatch(code, key))
                {
                    return value;
                }
            }
        }

        return null;
    }
}
