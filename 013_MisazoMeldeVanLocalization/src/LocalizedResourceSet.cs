/*
 * Decorates a loaded resource set so that string lookups first ask Localizer for an id built from
 * the resource base name and the entry name, and fall back to the wrapped set. Lookups use the
 * current UI culture, not the culture the set was loaded for. Reader, writer and object lookups go
 * straight to the wrapped set, which this class disposes along with itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;

namespace Misazo.MeldeVan.Localization;

internal class LocalizedResourceSet : ResourceSet
{
	#region fields

	private bool _disposed;
	private readonly string key;
	private readonly ResourceSet resourceSet;

	#endregion fields

	public LocalizedResourceSet(string baseName, ResourceSet impl)
	{
		this.key = baseName;
		this.resourceSet = impl;
	}

	public override Type GetDefaultReader()
	{
		return this.resourceSet.GetDefaultReader();
	}

	public override Type GetDefaultWriter()
	{
		return this.resourceSet.GetDefaultWriter();
	}

	/// <summary>
	/// Builds a snapshot holding each entry's localized text where one exists and its original
	/// value otherwise; for example, base name "App.Strings" and key "Title" look up
	/// "App.Strings.Title".
	/// </summary>
	public override IDictionaryEnumerator GetEnumerator()
	{
		var culture = CultureInfo.CurrentUICulture;
		Dictionary<object, object> items = new();
		foreach (DictionaryEntry entry in this.resourceSet)
		{
			var id = this.key + "." + entry.Key;
			items[entry.Key] = Localizer.Instance.Localize(culture, id, out var localized)
				? localized
				: entry.Value;
		}
		return ((IDictionary)items).GetEnumerator();
	}

	/// <summary>
	/// Object lookups are not localized.
	/// </summary>
	public override object GetObject(string name)
	{
		return this.resourceSet.GetObject(name);
	}

	public override object GetObject(string name, bool ignoreCase)
	{
		return this.resourceSet.GetObject(name, ignoreCase);
	}

	public override string GetString(string name)
	{
		return GetString(name, false);
	}

	public override string GetString(string name, bool ignoreCase)
	{
		var id = this.key + "." + name;
		return Localizer.Instance.Localize(CultureInfo.CurrentUICulture, id, out var value)
			? value
			: this.resourceSet.GetString(name, ignoreCase);
	}

	public override void Close()
	{
		Dispose(true);
	}

	protected override void Dispose(bool disposing)
	{
		// The guard makes repeated Close or Dispose calls dispose the wrapped set only once.
		if (this._disposed) return;
		if (disposing)
		{
			this.resourceSet.Dispose();
			base.Dispose(disposing);
		}
		this._disposed = true;
	}

	public new void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
