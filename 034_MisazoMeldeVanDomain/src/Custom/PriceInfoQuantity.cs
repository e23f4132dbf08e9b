/*
 * Holds a quantity with text and a subset id; Nr reads 0 when SubsetId is not an integer.
 */
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Domain.Custom;

public class PriceInfoQuantity
{
	public decimal Quantity { get; set; }

	public string Text { get; set; }

	public string SubsetId { get; set; }

	[JsonIgnore]
	public int Nr
	{
		get => int.TryParse(SubsetId, out var subsetNr) ? subsetNr : 0;
		set => SubsetId = value.ToString();
	}
}
