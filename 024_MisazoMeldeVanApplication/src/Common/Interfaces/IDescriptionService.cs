/*
 * Extends the description template with a step that adds description text to a budget.
 */
namespace Misazo.MeldeVan.Application.Common.Interfaces;

public interface IDescriptionService : Abstractions.Xml.IDescriptionTemplate
{
    void AddDescriptionText(Domain.Entities.Budget budget);
}
