/*
 * Resource manager that wraps each culture's resource set in a LocalizedResourceSet after the base
 * class loads it. The static LocalizeResourceSet is shared with LocalizedComponentResourceManager.
 * It writes the wrapper back into the base class's private per-culture cache through reflection,
 * so the next lookup for that culture gets the wrapper directly.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Misazo.MeldeVan.Localization;

public class LocalizedResourceManager : ResourceManager
{
	#region fields

	/// <summary>
	/// Reflected handle on the private cache in ResourceManager, which is read as a dictionary
	/// keyed by culture name.
	/// </summary>
	public static readonly FieldInfo ResourceSetsFieldInfo = typeof(ResourceManager).GetField("_resourceSets", BindingFlags.Instance | BindingFlags.NonPublic);

	#endregion fields

	public LocalizedResourceManager(string baseName, Assembly assembly) : base(baseName, assembly) { }

	protected override ResourceSet InternalGetResourceSet(CultureInfo culture, bool createIfNotExists, bool tryParents)
	{
		var resourceSet = base.InternalGetResourceSet(culture, createIfNotExists, tryParents);
		return LocalizeResourceSet(this, culture, resourceSet);
	}

	public static ResourceSet LocalizeResourceSet(ResourceManager resourceManager, CultureInfo culture, ResourceSet resourceSet)
	{
		// Null sets, the invariant culture and sets that are already wrapped pass through
		// unchanged; the last check stops a cached wrapper from being wrapped again.
		if (resourceSet != null && !culture.Equals(CultureInfo.InvariantCulture) && !(resourceSet is LocalizedResourceSet))
		{
			resourceSet = new LocalizedResourceSet(resourceManager.BaseName, resourceSet);
			var setsByCulture = (Dictionary<string, ResourceSet>)ResourceSetsFieldInfo.GetValue(resourceManager);
			setsByCulture[culture.Name] = resourceSet;
		}
		return resourceSet;
	}
}
