/*
 * Wraps Newtonsoft.Json around one shared default settings object, used whenever a caller passes
 * none. The Try variants map empty text or any exception to null, and the stream overloads dispose
 * their reader or writer on return.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Misazo.MeldeVan.Shared.Utilities;

public static class Json
{
	/// <summary>
	/// Compact output, dates as UTC ISO text, null members left out, looping references skipped.
	/// </summary>
	private static JsonSerializerSettings Settings { get; } = new()
	{
		PreserveReferencesHandling = PreserveReferencesHandling.None,
		ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
		DateFormatHandling = DateFormatHandling.IsoDateFormat,
		DateTimeZoneHandling = DateTimeZoneHandling.Utc,
		NullValueHandling = NullValueHandling.Ignore,
		Formatting = Formatting.None
	};

	/// <summary>
	/// Enums are written by name for every caller of the defaults.
	/// </summary>
	static Json()
	{
		Settings.Converters.Add(new StringEnumConverter());
		Settings.Converters.Add(new KeyValuePairConverter());
	}

	public static string Serialize(object item, JsonSerializerSettings settings = null)
		=> JsonConvert.SerializeObject(item, settings ?? Settings);

	/// <summary>
	/// A null result cannot tell bad input from JSON null.
	/// </summary>
	public static T TryDeserialize<T>(string json, JsonSerializerSettings settings = null) where T : class
	{
		if (!string.IsNullOrEmpty(json))
		{
			try
			{
				return JsonConvert.DeserializeObject<T>(json, settings ?? Settings);
			}
			catch (Exception)
			{
				// ignored
			}
		}

		return null;
	}

	public static object TryDeserialize(string json, Type type, JsonSerializerSettings settings = null)
	{
		if (!string.IsNullOrEmpty(json))
		{
			try
			{
				return JsonConvert.DeserializeObject(json, type, settings ?? Settings);
			}
			catch (Exception)
			{
				// ignored
			}
		}

		return null;
	}

	/// <summary>
	/// No emptiness check here; any read failure becomes null.
	/// </summary>
	public static T TryDeserialize<T>(Stream stream, JsonSerializerSettings settings = null) where T : class
	{
		try
		{
			return Deserialize<T>(stream, settings ?? Settings);
		}
		catch (Exception)
		{
			return null;
		}
	}

	public static void Serialize(object obj, Stream stream, JsonSerializerSettings settings = null)
	{
		// Disposing the writer flushes it and also closes the given stream.
		using var writer = new StreamWriter(stream);
		JsonSerializer.Create(settings ?? Settings).Serialize(writer, obj);
	}

	public static T Deserialize<T>(Stream stream, JsonSerializerSettings settings = null)
	{
		// Disposing the readers also closes the stream.
		using var streamReader = new StreamReader(stream);
		using var jsonReader = new JsonTextReader(streamReader);
		return JsonSerializer.Create(settings ?? Settings).Deserialize<T>(jsonReader);
	}
}
