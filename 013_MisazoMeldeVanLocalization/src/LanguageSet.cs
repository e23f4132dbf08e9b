/*
 * Supplies English, Norwegian Bokmål (Norway) and Swedish as the supported cultures, in a
 * read-only list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace Misazo.MeldeVan.Localization;

public class LanguageSet : ILanguageSet
{
	public ReadOnlyCollection<CultureInfo> SupportedCultures { get; } = new List<CultureInfo>{new("en")
		, new("nb-NO")
		, new("sv")
	}.AsReadOnly();
}
