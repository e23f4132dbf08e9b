/*
 * Removes the personal data held for one user, worker, customer or customer contact person, chosen
 * by the first non-null id on request.PersonalInfo, checked in that order. If none of the four ids
 * is set, nothing is changed. Each branch first bulk-deletes rows that belong only to that record,
 * then checks whether the record is still referenced by other data. A referenced record is kept,
 * with its name replaced by a fixed placeholder and its other identifying fields cleared, and is
 * saved through Track and SaveChangesAsync. An unreferenced record is deleted outright.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.User.Command;

public class DeletePersonalInfoHandler(IApplicationDbContext db) : IRequestHandler<DeletePersonalInfo>
{
    public async Task Handle(DeletePersonalInfo request, CancellationToken cancel)
    {
        // All branches run inside the delegate given to ExecuteInTransactionAsync.
        // ExecuteDeleteAsync sends its DELETE to the database at once instead of waiting for
        // SaveChangesAsync, so each bulk delete and the final save or delete are separate
        // statements issued in this order.
        await db.ExecuteInTransactionAsync(async () =>
        {
            // The branches are exclusive: a request with both UserId and WorkerId set only clears
            // the user.
            if (request.PersonalInfo.UserId != null)
            {
                // These link rows are removed in every case, before the reference check, so they
                // never count as keeping the user row alive.
                await db.ProjectRecentOpen.Where(p => p.UserId == request.PersonalInfo.UserId).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
                await db.UserRole.Where(p => p.UserId == request.PersonalInfo.UserId).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
                await db.UserProject.Where(p => p.UserId == request.PersonalInfo.UserId).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
                // Additions are checked first; the Resource table is only queried when no addition
                // was created or modified by this user.
                var useDataInOtherTables = await db.Addition.AnyAsync(p => p.CreatedByUserId == request.PersonalInfo.UserId || p.ModifiedByUserId == request.PersonalInfo.UserId, cancel).ConfigureAwait(false);
                if (!useDataInOtherTables)
                {
                    useDataInOtherTables = await db.Resource.AnyAsync(p => p.CreatedByUserId == request.PersonalInfo.UserId || p.ModifiedByUserId == request.PersonalInfo.UserId, cancel).ConfigureAwait(false);
                }
                if (useDataInOtherTables)
                {
                    // SingleAsync throws when no user has this id, so the whole operation fails
                    // for a missing user that is still referenced.
                    var user = await db.User.Where(p => p.Id == request.PersonalInfo.UserId).SingleAsync(cancel).ConfigureAwait(false);
                    // The row stays so that the created-by and modified-by references still
                    // resolve, but it no longer holds the name and is marked inactive.
                    user.Username = "Slettet bruker";
                    user.FullName = null;
                    user.IsActive = false;
                    db.Track(user);
                    await db.SaveChangesAsync(cancel).ConfigureAwait(false);
                }
                else
                {
                    // No addition or resource refers to the user, so the row itself is removed.
                    await db.User.Where(p => p.Id == request.PersonalInfo.UserId).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
                }
            }
            else if (request.PersonalInfo.WorkerId != null)
            {
                // The worker's own cost, fee code and address rows are deleted whether the worker
                // is later anonymised or removed.
                await db.WorkerAdditionalCost.Where(p => p.WorkerId == request.PersonalInfo.WorkerId).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
                await db.WorkerAdditionalFeeCode.Where(p => p.WorkerId == request.PersonalInfo.WorkerId).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
                await db.WorkerAddress.Where(p => p.WorkerId == request.PersonalInfo.WorkerId).ExecuteDeleteAsync(cancel).ConfigureAwait(false);

                // The query returns the worker only when it has at least one timework, tender or
                // addition row. A null result covers both an unreferenced worker and an unknown
                // id, and the delete below then affects zero rows for an unknown id.
                var worker = await db.Worker.Where(p => p.Id == request.PersonalInfo.WorkerId && 
                    (p.Timework.Any() || p.Tender.Any() || p.Addition.Any())).FirstOrDefaultAsync(cancel).ConfigureAwait(false);

                if (worker != null)
                {
                    worker.Firstname = "Slettet ansatt";
                    worker.Lastname = null;
                    worker.Email = null;
                    worker.PersonalPhone = null;
                    worker.Phone = null;
                    worker.Code = null;
                    worker.Address = null;
                    worker.Zip = null;
                    worker.Place = null;
                    worker.Position = null;
                    // UnitCost is set to 0, not cleared to null like the other fields.
                    worker.UnitCost = 0;
                    db.Track(worker);
                    await db.SaveChangesAsync(cancel).ConfigureAwait(false);
                }
                else
                {
                    await db.Worker.Where(p => p.Id == request.PersonalInfo.WorkerId).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
                }
            }
            else if (request.PersonalInfo.CustomerId != null)
            {
                // Contacts-by-speciality rows are deleted before the check, so they are not among
                // the references that keep the customer.
                await db.CustomerContactsBySpeciality.Where(p => p.CustomerId == request.PersonalInfo.CustomerId).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
                // Any one of six related collections being non-empty is enough to keep the
                // customer row and anonymise it instead.
                var customer = await db.Customer.Where(p => p.Id == request.PersonalInfo.CustomerId &&
                    (p.ProjectCustomer.Any() ||
                    p.ProjectInvoiceCheckCustomer.Any() ||
                    p.IncomingInvoice.Any() ||
                    p.Subcontractor.Any() ||
                    p.Resource.Any() ||
                    p.CustomerContactPerson.Any())).FirstOrDefaultAsync(cancel).ConfigureAwait(false);

                if (customer != null)
                {
                    customer.Name = "Slettet kontakt";
                    customer.Url = null;
                    customer.RegistryNumber = null;
                    customer.Code = null;
                    customer.Phone = null;
                    customer.Zip = null;
                    customer.Address = null;
                    customer.Address2 = null;
                    customer.Address3 = null;
                    customer.Fax = null;
                    customer.Email = null;
                    customer.Place = null;
                    customer.VisitAddress = null;
                    customer.VisitAddress2 = null;
                    customer.VisitAddress3 = null;
                    customer.VisitPlace = null;
                    customer.VisitZip = null;
                    customer.Notes = null;
                    // The speciality link is cleared as well as the contact details.
                    customer.CustomerSpecialityId = null;
                    db.Track(customer);
                    await db.SaveChangesAsync(cancel).ConfigureAwait(false);
                }
                else
                {
                    await db.Customer.Where(p => p.Id == request.PersonalInfo.CustomerId).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
                }
            }
            else if (request.PersonalInfo.CustomerContactPersonId != null)
            {
                // Unlike the other branches, no dependent rows are bulk-deleted first; the contact
                // person is kept if a subcontractor or either project link still refers to it.
                var contactPerson = await db.CustomerContactPerson.Where(p => p.Id == request.PersonalInfo.CustomerContactPersonId && 
                    (p.Subcontractor.Any() || 
                    p.ProjectCustomerContactPerson.Any() || 
                    p.ProjectInvoiceCheckCustomerContactPerson.Any()))
                    .FirstOrDefaultAsync(cancel).ConfigureAwait(false);

                if (contactPerson != null)
                {
                    contactPerson.Firstname = "Slettet kontakt";
                    contactPerson.Lastname = null;
                    contactPerson.Phone = null;
                    contactPerson.Email = null;
                    contactPerson.Address = null;
                    contactPerson.Notes = null;
                    contactPerson.Position = null;
                    contactPerson.CustomerSpecialityId = null;
                    db.Track(contactPerson);
                    await db.SaveChangesAsync(cancel).ConfigureAwait(false);
                }
                else
                {
                    // Reached both for an unreferenced contact person and for an id that matches
                    // nothing.
                    await db.CustomerContactPerson.Where(p => p.Id == request.PersonalInfo.CustomerContactPersonId).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
                }
            }
        }).ConfigureAwait(false);
    }
}
