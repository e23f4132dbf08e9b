namespace Misazo.MeldeVan.Invoicing.Resources;

/// <summary>
/// Names the invoicing module's localization context; the view commands refer to it through
/// [LocalizationContext&lt;Invoicing.Resources.Localization&gt;].
/// </summary>
public sealed class Localization
{
}
