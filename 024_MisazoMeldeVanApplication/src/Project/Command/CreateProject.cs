/*
 * Builds a new project in memory for the requesting user: fixed defaults are set, the currency
 * follows the product market (SE gives SEK, any other market NOK), the offer number comes from the
 * GetNextOfferNr handler, and the first default-settings row is copied if one exists. This handler
 * adds nothing to db and saves nothing; the caller gets the entity back.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Project.Command;

public record CreateProject(Guid UserId) : IRequest<Domain.Entities.Project>;

public class CreateProjectHandler(IApplicationDbContext db, IRequestHandler<GetNextOfferNr, string> nextOfferNrHandler, IProduct product)
    : IRequestHandler<CreateProject, Domain.Entities.Project>
{
    public async Task<Domain.Entities.Project> Handle(CreateProject request, CancellationToken cancel)
    {
        Domain.Entities.Project project = new()
        {
            Id = Guid.CreateVersion7(),
            ProjectStatus = ProjectStatus.Created,
            InvoiceCheckCustomerId = null,
            InvoiceCheckCustomerContactPersonId = null,
            IsTextRedigationAllowed = true,
            CurrencyCode = product.Market == ProductMarket.SE ? "SEK" : "NOK",
            ProjectPriority = true
        };
        // The injected GetNextOfferNr handler is called directly rather than dispatched through
        // MediatR.
        project.OfferNumber = await nextOfferNrHandler.Handle(new GetNextOfferNr(), cancel).ConfigureAwait(false);

        // Only the five copied columns are queried; without a settings row these project
        // properties stay unset here.
        var defaultProjectSettings = await db.DefaultProjectSettings
            .Select(c => new { c.DepositPercent, c.MaxDepositPercent, c.UseAdditionGroups, c.MeasurementStatus, c.VatRate })
            .FirstOrDefaultAsync(cancel).ConfigureAwait(false);
        if (defaultProjectSettings is not null)
        {
            project.DepositPercent = defaultProjectSettings.DepositPercent;
            project.MaxDepositPercent = defaultProjectSettings.MaxDepositPercent;
            project.UseAdditionGroups = defaultProjectSettings.UseAdditionGroups;
            project.MeasurementStatus = defaultProjectSettings.MeasurementStatus;
            project.DefaultVatRate = defaultProjectSettings.VatRate;
        }

        // The link reuses project.Id, so the Id must be assigned before this line.
        project.UserProject.Add(new UserProject { Id = Guid.CreateVersion7(), UserId = request.UserId, ProjectId = project.Id, RoleId = Role.ProjectRoleId });
        return project;
    }
}
