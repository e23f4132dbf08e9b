/*
 * Returns every customer that has at least one project customer link. The query runs on a context
 * that the caller supplies through a factory.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application;
using Misazo.MeldeVan.Application.Customer.Query;
using Misazo.MeldeVan.Domain.Entities;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Customer.Query
{
    /// <summary>
    /// The request carries the factory itself, so the handler has no constructor dependencies and
    /// each call opens its own context.
    /// </summary>
    public record GetProjectCustomers(IApplicationDbContextFactory DbContextFactory) : IRequest<List<Domain.Entities.Customer>>;

    public class GetProjectCustomersHandler : IRequestHandler<GetProjectCustomers, List<Domain.Entities.Customer>>
    {
        public async Task<List<Domain.Entities.Customer>> Handle(GetProjectCustomers request, CancellationToken cancel)
        {
            var db = await request.DbContextFactory.CreateDbContextAsync(cancel).ConfigureAwait(false);
            // Count != 0 keeps only customers linked to a project. Customers with an empty
            // ProjectCustomer collection are left out.
            return await db.Customer.Where(c => c.ProjectCustomer.Count != 0).ToListAsync(cancel).ConfigureAwait(false);
        }
    }
}
