/*
 * Loads one project's report fields by id. It then fills in the customer name and address from a
 * separate lookup when a customer is set, and adds the contact person's name only when requested.
 */
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Reports.Query;

using Misazo.MeldeVan.Application.Reports.Models;

public record GetProject(Guid ProjectId, bool IncludePerson = false) : IRequest<Project>;

public class GetProjectHandler(IApplicationDbContext db) : IRequestHandler<GetProject, Project>
{
    public async Task<Project> Handle(GetProject request, CancellationToken cancel)
    {
        var project = await db.Project.Where(p => p.Id == request.ProjectId).Select(p => new Project
        {
            CustomerNumber = p.CustomerNumber,
            Name = p.Name,
            Number = p.Number,
            OfferNumber = p.OfferNumber,
            OfferActualDate = p.OfferActualDate,
            CustomerId = p.CustomerId,
            CustomerContactPersonId = p.CustomerContactPersonId
        }).FirstOrDefaultAsync(cancel).ConfigureAwait(false);

        var result = project;

        if (result.CustomerId.HasValue)
        {
            var customer = await db.Customer.Where(p => p.Id == result.CustomerId).FirstOrDefaultAsync(cancel).ConfigureAwait(false);

            // If no customer row matches the id, these fields become null instead of failing.
            result.CustomerName = customer?.Name;
            result.CustomerAddress = customer?.Address;
            result.CustomerZipAndPlace = customer?.ZipAndPlace;
        }


        // The contact is fetched only when the project names one and the request sets
        // IncludePerson, which defaults to false.
        if (result.CustomerContactPersonId.HasValue && request.IncludePerson)
        {
            var contact = await db.CustomerContactPerson.Where(p => p.Id == result.CustomerContactPersonId).FirstOrDefaultAsync(cancel).ConfigureAwait(false);
            result.CustomerContactPerson = contact?.FullName;
        }
        return result;
    }
}
