using Misazo.MeldeVan.Xml.Properties;

namespace Misazo.MeldeVan.Xml.Exceptions;

/// <summary>
/// Thrown by an export when posts with a quantity have no unit ("enhet ikke satt"); it names all of them.
/// </summary>
public class EnhetIkkeSattException(Guid[] budgetIds) : Exception(Resources.EmptyUnitExportInterrupted)
{
    public Guid[] BudgetIds { get; } = budgetIds;
}
