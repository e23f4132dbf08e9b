/*
 * Searches workers, customers, customer contact persons and users by keyword, and turns every
 * match into a Person. Each query bypasses global query filters, loads its matches and then maps
 * them in memory, tagging each one with the role label taken from the request. Results are
 * appended in that source order and are not deduplicated, so one individual found in several
 * tables appears several times.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Application.User.Query
{
    public class SearchPersonalInfoHandler : IRequestHandler<SearchPersonalInfo, List<Person>>
    {
        IApplicationDbContext _db;
        public SearchPersonalInfoHandler(IApplicationDbContext db)
        {
            _db = db;
        }

        public async Task<List<Person>> Handle(SearchPersonalInfo request, CancellationToken cancel)
        {
            List<Person> list = new List<Person>();
            // A null or empty keyword returns the empty list before any database query runs.
            if(string.IsNullOrEmpty(request.SearchKeyword))
            {
                return list;
            }
            // The mapping runs after ToListAsync, so string.Join executes in memory. Address joins
            // both parts with a space, and string.Join treats a null part as empty. Phone keeps
            // only non-empty numbers: Phone "123" with PersonalPhone null gives "123", and both
            // set gives "123, 456".
            list.AddRange((await _db.Worker
                .IgnoreQueryFilters()
                .Where(p => p.Firstname.Contains(request.SearchKeyword) || p.Lastname.Contains(request.SearchKeyword))
                .ToListAsync(cancel).ConfigureAwait(false))
                .Select(p => new Person
                {
                    WorkerId = p.Id,
                    Name = p.FullName,
                    Address = string.Join(" ", p.Address, p.ZipAndPlace),
                    Phone = string.Join(", ", new string[] { p.Phone, p.PersonalPhone }.Where(w => !string.IsNullOrEmpty(w))),
                    Email = p.Email,
                    Position = p.Position,
                    UnitSalary = p.UnitSalary,
                    Role = request.RoleEmployee
                }));

            // The customer address joins all nine postal and visit fields with single spaces, so
            // missing fields leave repeated spaces instead of being skipped.
            list.AddRange((await _db.Customer
                .IgnoreQueryFilters()
                .Where(p => p.Name.Contains(request.SearchKeyword))
                .ToListAsync(cancel).ConfigureAwait(false))
                .Select(p => new Person
                {
                    CustomerId = p.Id,
                    Name = p.Name,
                    Address = string.Join(" ", p.Address, p.Address2, p.Address3, p.ZipAndPlace, p.VisitAddress, p.VisitAddress2, p.VisitAddress3, p.VisitZip, p.VisitPlace),
                    Phone = p.Phone,
                    Email = p.Email,
                    Role = request.RoleCompany
                }));

            list.AddRange((await _db.CustomerContactPerson
                .IgnoreQueryFilters()
                .Where(p => p.Firstname.Contains(request.SearchKeyword) || p.Lastname.Contains(request.SearchKeyword))
                .ToListAsync(cancel).ConfigureAwait(false))
                .Select(p => new Person
                {
                    CustomerContactPersonId = p.Id,
                    Name = p.FullName,
                    Address = p.Address,
                    Phone = p.Phone,
                    Email = p.Email,
                    Position = p.Position,
                    Role = request.RoleContactPerson
                }));

            // Users match on username or full name and carry no address, phone or email.
            list.AddRange((await _db.User
                .IgnoreQueryFilters()
                .Where(p => p.Username.Contains(request.SearchKeyword) || p.FullName.Contains(request.SearchKeyword))
                .ToListAsync(cancel).ConfigureAwait(false))
                .Select(p => new Person
                {
                    UserId= p.Id,
                    Name = p.FullName,
                    Username= p.Username,
                    Role = request.RoleUser
                }));

            return list;
        }
    }
}
