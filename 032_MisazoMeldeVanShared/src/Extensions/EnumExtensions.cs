/*
 * Finds the serialized name of an enum value by reflecting on the declared member whose name
 * matches the value.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

// ReSharper disable once CheckNamespace
namespace Misazo.MeldeVan.Shared.Extensions;

public static class EnumExtensions
{
	public static string GetEnumMemberValue<T>(this T value) where T : struct, IConvertible
	{
		// JsonStringEnumMemberName takes precedence over EnumMember. The result is null if neither
		// attribute is present, or if the value matches no declared member name, such as a
		// combination of flags.
		return typeof(T).GetTypeInfo().DeclaredMembers.SingleOrDefault(x => x.Name == value.ToString())?.GetCustomAttribute<JsonStringEnumMemberNameAttribute>(false)?.Name
			?? typeof(T).GetTypeInfo().DeclaredMembers.SingleOrDefault(x => x.Name == value.ToString())?.GetCustomAttribute<EnumMemberAttribute>(false)?.Value;
	}
}
