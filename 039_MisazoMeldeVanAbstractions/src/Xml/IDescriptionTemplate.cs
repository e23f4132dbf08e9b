using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Abstractions.Xml;

/// <summary>
/// A work-code description template that can fill a budget line.
/// </summary>
public interface IDescriptionTemplate
{
    void PopulateBudget(Budget budget);
}
