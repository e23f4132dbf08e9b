/*
 * Fills an object's DynamicProperties with defaults taken from an OpenAPI object schema, overlaid
 * by values stored in its JsonProperties text. GetTypedProperties turns the schema into
 * name/type/default records. The AddJsonProperties overloads turn those records into a
 * name-to-default dictionary. PopulateFromJson writes the stored values into a copy of that
 * dictionary, and each key of the copy is then set on DynamicProperties.
 */
using Microsoft.OpenApi;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Json;

namespace Misazo.MeldeVan.Domain.Extensions;

public static class DynamicPropertiesExtensions
{
	public static TTarget AddJsonProperties<TTarget>(
		this TTarget target, IOpenApiSchema schema)
		where TTarget : class, IJsonProperties
	{
		var properties = GetTypedProperties(schema);

		return AddJsonProperties(
			target,
			properties.ToDictionary(c => c.Name, c => c.DefaultValue));
	}

	public static void AddJsonProperties<TTarget>(this IEnumerable<TTarget> targets, IOpenApiSchema schema) where TTarget : class, IJsonProperties
	{
		// The dictionary is built once for all targets; each target works on its own copy inside
		// the single-target overload.
		var properties = GetTypedProperties(schema).ToDictionary(c => c.Name, c => c.DefaultValue);

		foreach (var target in targets)
		{
			AddJsonProperties(target, properties);
		}
	}

	public static TTarget AddJsonProperties<TTarget>(
		this TTarget target, IDictionary<string, object> properties)
		where TTarget : class, IJsonProperties
	{
		if (target == null)
			return null;

		// Copying first keeps the caller's dictionary unchanged, because PopulateFromJson writes
		// into the dictionary it is given.
		var tz = properties
				.ToDictionary(c => c.Key, c => c.Value)
				.PopulateFromJson(target.JsonProperties);

		foreach (var (key, value) in tz)
			((IDictionary<string, object>)target.DynamicProperties)[key] = value;

		if (target.JsonProperties == null)
			target.UpdateJsonProperties();

		return target;
	}

	public static List<JsonPropertyInfo> GetTypedProperties(this IOpenApiSchema schema)
	{
		if (schema.Type != Microsoft.OpenApi.JsonSchemaType.Object)
			return new List<JsonPropertyInfo>();

		var properties = new List<JsonPropertyInfo>();

		foreach (var (key, value) in schema.Properties.Where(c => c.Value.Discriminator == null).ToList())
		{
			var defaultValue = value.GetDefaultValue();

			properties.Add(new JsonPropertyInfo()
			{
				Name = key,
				Title = value.Title,
				Type = defaultValue.Type,
				DefaultValue = defaultValue.Value
			});
		}

		return properties;
	}

	private static IDictionary<string, object> PopulateFromJson(this IDictionary<string, object> target, string json)
	{
		// With no defaults, the stored JSON is never read, so a schema without properties leaves
		// DynamicProperties untouched.
		if (!target.Any() || string.IsNullOrWhiteSpace(json)) return target;

		// Malformed JSON or a non-object root throws here and is swallowed; keys already written
		// before the failure stay.
		try
		{
			var properties = JsonSerializer.Deserialize<IDictionary<string, object>>(json);
			foreach (var (key, value) in properties)
			{
				if (value is JsonElement element)
				{
					switch (element.ValueKind)
					{
						case JsonValueKind.String:
							if (element.TryGetDateTimeOffset(out var dtm))
							{
								target[key] = dtm;
							}
							else if (element.TryGetDateTime(out var dt))
							{
								target[key] = dt;
							}
							else
							{
								target[key] = element.GetString();
							}

							break;


						case JsonValueKind.Number:
							// Decimal is tried first, so an integer such as 3 is stored as decimal
							// 3. A number too large for decimal also fails Int32, so its default
							// is kept.
							if (element.TryGetDecimal(out var dmm))
							{
								target[key] = dmm;
							}
							else if (element.TryGetInt32(out var dii))
							{
								target[key] = dii;
							}

							break;
						case JsonValueKind.False:
							target[key] = false;
							break;
						case JsonValueKind.True:
							target[key] = true;
							break;
					}
				}
			}
		}
		catch
		{
			// ignored
		}

		return target;
	}
}
