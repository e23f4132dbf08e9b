using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Domain.Extensions;

public static class EnumExtensions
{
	/// <summary>
	/// Lists every value of the enum type of e. Only the type of e is used, never its value.
	/// </summary>
	public static List<ListItem> ToListItem(this Enum e, bool includeDefaultValue = false)
	{
		var type = e.GetType();
		var enumValues = Enum.GetValues(type).Cast<Enum>().Distinct(); // an alias name lists its value once
		var list = enumValues.Select(p => new ListItem
		{
			Value = p,
			Text = p.GetName()
		}).ToList();

		// Remove default value if specified
		if (!includeDefaultValue)
		{
			// The type's DefaultValueAttribute marks which value to leave out. Without that
			// attribute nothing is removed.
			var attr = type.GetCustomAttributes(typeof(DefaultValueAttribute), false).FirstOrDefault() as DefaultValueAttribute;
			if (attr != null)
			{
				// Equals matches only when the attribute holds the enum value itself. A plain
				// number never matches a boxed enum.
				list.RemoveAll(p => p.Value.Equals(attr.Value));
			}
		}

		return list;
	}

	public static List<ListItem> ToOrderedListItem(this Enum e, bool includeDefaultValue = false) =>
		e.ToListItem(includeDefaultValue).OrderBy(p => p.Text).ToList();

	public static string GetName(this Enum e)
	{
		var attribute = e.GetAttribute<DisplayAttribute>();
		// Falls back to Description and then to the identifier. An enum with no Display attribute
		// shows its raw name.
		return attribute?.GetName() ?? attribute?.GetDescription() ?? e.ToString();
	}


	public static TAttribute GetAttribute<TAttribute>(this Enum e)
		where TAttribute : Attribute
	{
		// Combined flags or undefined numbers have no matching field, so they return null.
		// Of the names sharing a value (an alias and the name it stands for), the one carrying the attribute is read.
		var mInfo = e.GetType().GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => Equals(f.GetValue(null), e))
			.OrderBy(f => !f.IsDefined(typeof(TAttribute), false)).FirstOrDefault();
		return mInfo == null
			? null
			: mInfo.GetCustomAttributes(typeof(TAttribute), false).FirstOrDefault() as TAttribute;
	}
}
