/*
 * Component resource manager whose resource sets, once the base class loads them, pass through
 * LocalizedResourceManager.LocalizeResourceSet, so that string lookups consult the localizer
 * before the compiled resources.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace Misazo.MeldeVan.Localization;

public class LocalizedComponentResourceManager : ComponentResourceManager
{
	public LocalizedComponentResourceManager(Type type) : base(type) { }

	protected override ResourceSet InternalGetResourceSet(CultureInfo culture, bool createIfNotExists, bool tryParents)
	{
		var resourceSet = base.InternalGetResourceSet(culture, createIfNotExists, tryParents);
		return LocalizedResourceManager.LocalizeResourceSet(this, culture, resourceSet);
	}
}
