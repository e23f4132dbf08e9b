namespace Misazo.MeldeVan.Module.Views.ExportBudgetToXml.Models;

/// <summary>
/// The kind of export the budget dialog performs; the member comments name each export in
/// Norwegian.
/// </summary>
public enum Appearance
{
	/// <summary>Eksport av budsjett</summary>
	Budget,

	/// <summary>Eksport av bestilling til UB</summary>
	OutgoingInvoice,

	/// <summary>Eksport av UB til UF</summary>
	Subcontractor,

	/// <summary>Eksport av prosjekt til ATA</summary>
	Project,
}
