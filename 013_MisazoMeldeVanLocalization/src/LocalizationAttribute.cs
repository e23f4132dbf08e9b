/*
 * Marks a class or interface with a string identifier, read back through Id.
 */
using System;

namespace Misazo.MeldeVan.Localization;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
public class LocalizationAttribute : Attribute
{
	public string Id { get; }
	public LocalizationAttribute(string id) => Id = id;
}
