/*
 * Builds a customer report from an in-memory customer list rather than from a database query.
 * Company data is fetched first through the GetCompany handler. Specialities are then loaded on
 * the list. Each entry of BindingList is mapped to a report customer, with its speciality name
 * looked up in SpecialityBindingList and its contact persons taken from PersonBindingList. Because
 * the lookups read the list's binding collections, the load call has to finish before the mapping
 * runs.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Application.Reports.Query;

public record GetCustomerReport : IRequest<CustomerReport>;
public class GetCustomerReportHandler : IRequestHandler<GetCustomerReport, CustomerReport>
{
    private readonly ICustomerList customerList;
    private readonly IRequestHandler<GetCompany, Models.Company> companyHandler;

    public GetCustomerReportHandler(ICustomerList customerList, IRequestHandler<GetCompany, Models.Company> companyHandler)
    {
        this.customerList = customerList;
        this.companyHandler = companyHandler;
    }

    public async Task<CustomerReport> Handle(GetCustomerReport request, CancellationToken cancel)
    {
        var result = new CustomerReport
        {
            Company = await companyHandler.Handle(new GetCompany(), cancel).ConfigureAwait(false)
        };

        // Awaited before the mapping, so the speciality lookups run only after this load has
        // completed.
        await customerList.LoadSpecialitiesAsync();

        result.Customers = customerList.BindingList.Select(p =>
        {
            var customer = new Models.Customer
            {
                Id = p.Id,
                Name = p.Name,
                Address = p.Address,
                Zip = p.Zip,
                Place = p.Place,
                Phone = p.Phone,
                Email = p.Email
            };
            if (p.CustomerSpecialityId.HasValue)
            {
                // A speciality id with no matching entry leaves the name null rather than
                // throwing.
                customer.CustomerSpecialityName = customerList.SpecialityBindingList.FirstOrDefault(c => c.Id == p.CustomerSpecialityId)?.Name;
            }
            // Persons are matched on CustomerId. A customer with no persons gets an empty list,
            // not null.
            customer.Persons = customerList.PersonBindingList.Where(c => c.CustomerId == p.Id).Select(w => new CustomerContactPerson
            {
                Firstname = w.Firstname,
                Lastname = w.Lastname,
                Position = w.Position,
                Phone = w.Phone,
                Email = w.Email
            }).ToList();
            return customer;
        }).ToList();
        return result;
    }
}
