/*
 * Maps VatRate to its percentage and lists both rates for selection.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Extensions;

// ReSharper disable once CheckNamespace
namespace Misazo.MeldeVan.Domain.Enums;

public static class VatRateExtensions
{
	/// <summary>
	/// Only Tax25 yields 25; Tax0 and any other value yield 0.
	/// </summary>
	public static decimal Value(this VatRate s) =>
		s switch
		{
			VatRate.Tax25 => 25,
			_ => 0
		};

	public static List<ListItem> Values(this VatRate s) =>
	[
		new(VatRate.Tax0.GetName(), Value(VatRate.Tax0)),
		new(VatRate.Tax25.GetName(), Value(VatRate.Tax25)),
	];
}
