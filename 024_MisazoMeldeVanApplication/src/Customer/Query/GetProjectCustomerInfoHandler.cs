/*
 * Builds the customer and contact details shown for one project. It reads only the four customer
 * and contact ids from the project row. It then resolves each id against the in-memory lists held
 * by customerList rather than querying the database again. Addresses come from the customer list
 * and names from the person list.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Customer.Query;
using Misazo.MeldeVan.Common;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Customer.Query
{
    public class GetProjectCustomerInfoHandler : IRequestHandler<GetProjectCustomerInfo, ProjectCustomerInfo>
    {
        IApplicationDbContext db;
        ICustomerList customerList;

        public GetProjectCustomerInfoHandler(IApplicationDbContext db, ICustomerList customerList)
        {
            this.db = db;
            this.customerList = customerList;
        }

        public async Task<ProjectCustomerInfo> Handle(GetProjectCustomerInfo request, CancellationToken cancel)
        {
            // The projection loads just the ids. SingleAsync throws if no project has this id, so
            // callers must pass an existing one.
            var project = await db.Project.Where(c => c.Id == request.ProjectId)
                                          .Select(c => new
                                           {
                                               c.CustomerId,
                                               c.InvoiceCheckCustomerId,
                                               c.CustomerContactPersonId,
                                               c.InvoiceCheckCustomerContactPersonId
                                           })
                                          .SingleAsync(cancel)
                                          .ConfigureAwait(false);

            var result = new ProjectCustomerInfo();

            // A null id skips the lookup, and an id missing from the list gives null through ?.,
            // so either way the field stays null.
            if (project.CustomerId != null)
                result.Address = customerList.BindingList.FirstOrDefault(p => p.Id == project.CustomerId)?.GetFullAddress();

            // The invoice check customer is resolved the same way, but from its own id, so it can
            // differ from the main customer.
            if (project.InvoiceCheckCustomerId != null)
                result.CheckAddress = customerList.BindingList.FirstOrDefault(p => p.Id == project.InvoiceCheckCustomerId)?.GetFullAddress();

            // Contact persons are looked up in PersonBindingList, not BindingList, and yield a
            // name instead of an address.
            if (project.CustomerContactPersonId != null)
                result.ContactPersonName = customerList.PersonBindingList.FirstOrDefault(p => p.Id == project.CustomerContactPersonId)?.FullName;

            if (project.InvoiceCheckCustomerContactPersonId != null)
                result.CheckContactPersonName = customerList.PersonBindingList.FirstOrDefault(p => p.Id == project.InvoiceCheckCustomerContactPersonId)?.FullName;

            return result;
        }
    }
}
