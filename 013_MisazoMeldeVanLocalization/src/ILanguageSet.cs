/*
 * Exposes the fixed, read-only list of cultures an implementation supports.
 */
using System.Collections.ObjectModel;
using System.Globalization;

namespace Misazo.MeldeVan.Localization;

public interface ILanguageSet
{
	ReadOnlyCollection<CultureInfo> SupportedCultures { get; }
}
