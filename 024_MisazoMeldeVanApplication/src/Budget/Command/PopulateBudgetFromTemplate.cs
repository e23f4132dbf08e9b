using Misazo.MeldeVan.Abstractions.Xml;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Command
{
    /// <summary>
    /// populate budget command
    /// </summary>
    public record PopulateBudgetFromTemplate(Domain.Entities.Budget Budget, IDescriptionTemplate Template) : MediatR.IRequest;
}
