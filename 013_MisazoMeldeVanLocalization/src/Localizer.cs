/*
 * Lazily created singleton that answers localization lookups from a JSON file embedded in the
 * assembly. Localize maps the culture to a language property name, loads and caches that
 * language's strings on first use, then looks up the id. The JSON is an array of classes; each has
 * a Name and an Item array whose entries hold a Name and one text property per language.
 * ResClassArrayConverter keeps only the requested language and falls back to En, and ReadResources
 * flattens the result into "ClassName.ItemName" keys.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Localization;

public class Localizer
{
	public static Localizer Instance => Lazy.Value;

	#region fields

	/// <summary>
	/// Maps two-letter ISO language names to JSON property names; any other language, including
	/// "en", resolves to "En".
	/// </summary>
	private static readonly Dictionary<string, string> LanguageCodeMap = new()
	{
		{ "nb", "No" },
		{ "sv", "Se" }
	};

	/// <summary>
	/// Per-language cache of flattened strings, filled on the first request for each language.
	/// </summary>
	private readonly Dictionary<string, SortedDictionary<string, string>> _languageSet = new();

	private static readonly Lazy<Localizer> Lazy = new(() => new Localizer());

	#endregion fields

	#region methods

	public bool Localize(CultureInfo culture, string id, out string? value)
	{
		var language = GetLanguageCode(culture);
		// Example: nb-NO gives "No"; the first call reads and stores the No strings, and later
		// calls reuse them. A missing id returns false with value null.
		if (!this._languageSet.TryGetValue(language, out var languageResources))
		{
			languageResources = ReadResources(language);
			this._languageSet[language] = languageResources;
		}
		return languageResources.TryGetValue(id, out value);
	}

	private static string GetLanguageCode(CultureInfo culture)
	{
		// Only the language part is used, so sv-FI and sv-SE both map to "Se".
		return LanguageCodeMap.GetValueOrDefault(culture.TwoLetterISOLanguageName, "En");
	}

	private static SortedDictionary<string, string> ReadResources(string propertyName)
	{
		SortedDictionary<string, string> result = new();
		using var resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Misazo.MeldeVan.Localization.localization.json");
		var options = new JsonSerializerOptions();
		// The converter is built per language, so the file is parsed once for each language
		// requested.
		options.Converters.Add(new ResClassArrayConverter(propertyName));
		var resClasses = JsonSerializer.Deserialize<List<ResClass>>(resourceStream, options);
		foreach (var resClass in resClasses)
		{
			foreach (var resItem in resClass.Item)
			{
				// The key matches the id LocalizedResourceSet builds from the base name and the
				// entry name; a repeated class-and-item pair makes Add throw.
				result.Add(resClass.Name + "." + resItem.Name, resItem.Value);
			}
		}
		return result;
	}

	#endregion methods
}

#region classes

internal class ResClass
{
	public string Name { get; set; }
	public List<ResItem> Item { get; set; } = new();
}

internal class ResItem
{
	public string Name { get; set; }
	public string Value { get; set; }
}

internal class ResClassArrayConverter : JsonConverter<List<ResClass>>
{
	private readonly string _propertyName;
	public ResClassArrayConverter(string languageProperty) { _propertyName = languageProperty; }

	public override List<ResClass> Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
	{
		// The root must be a JSON array; tokens between its objects are ignored.
		if (reader.TokenType != JsonTokenType.StartArray)
			throw new JsonException();

		var resClasses = new List<ResClass>();

		while (reader.Read())
		{
			if (reader.TokenType == JsonTokenType.EndArray)
				break;

			if (reader.TokenType == JsonTokenType.StartObject)
				resClasses.Add(ReadResClass(ref reader));
		}

		return resClasses;
	}

	private ResClass ReadResClass(ref Utf8JsonReader reader)
	{
		var resClass = new ResClass();

		while (reader.Read())
		{
			if (reader.TokenType == JsonTokenType.EndObject)
				break;

			if (reader.TokenType == JsonTokenType.PropertyName)
			{
				string propertyName = reader.GetString();
				reader.Read();

				// After the name is read, the reader sits on the property's value; unknown
				// properties are skipped whole, including nested objects or arrays.
				switch (propertyName)
				{
					case "Name":
						resClass.Name = reader.GetString();
						break;
					case "Item":
						resClass.Item = ReadItems(ref reader);
						break;
					default:
						reader.Skip();
						break;
				}
			}
		}

		return resClass;
	}

	private List<ResItem> ReadItems(ref Utf8JsonReader reader)
	{
		var items = new List<ResItem>();

		// The Item value must be an array, or deserialization fails.
		if (reader.TokenType != JsonTokenType.StartArray)
			throw new JsonException();

		while (reader.Read())
		{
			if (reader.TokenType == JsonTokenType.EndArray)
				break;

			if (reader.TokenType == JsonTokenType.StartObject)
				items.Add(ReadResItem(ref reader));
		}

		return items;
	}

	private ResItem ReadResItem(ref Utf8JsonReader reader)
	{
		var resItem = new ResItem();

		while (reader.Read())
		{
			if (reader.TokenType == JsonTokenType.EndObject)
				break;

			if (reader.TokenType == JsonTokenType.PropertyName)
			{
				string propertyName = reader.GetString();
				reader.Read();

				// A non-empty value in the requested language always wins. En is taken only while
				// no value is set, so English is the fallback whatever the property order. When
				// the requested language is En itself, the requested-language branch handles it.
				if (propertyName == "Name")
				{
					resItem.Name = reader.GetString();
				}
				else if (propertyName == _propertyName)
				{
					var localized = reader.GetString();
					if (!string.IsNullOrEmpty(localized))
						resItem.Value = localized;
				}
				else if (propertyName == "En" && resItem.Value == null)
				{
					resItem.Value = reader.GetString();
				}
				else
				{
					reader.Skip();
				}
			}
		}

		return resItem;
	}

	public override void Write(Utf8JsonWriter writer, List<ResClass> value, JsonSerializerOptions options)
	{
		// Serialization is not supported; the converter only reads.
		throw new NotSupportedException();
	}
}
#endregion classes
