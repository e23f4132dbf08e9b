using System;

namespace Misazo.MeldeVan.Localization;

/// <summary>
/// Names the resources class, <typeparamref name="T"/>, whose texts a class or interface uses.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
public class LocalizationContextAttribute<T> : Attribute
{
}
