using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Standard.Command;
/// <summary>
/// InstallStandard request command
/// </summary>
/// <param name="StandardId"></param>
public record InstallStandard(Guid StandardId) : IRequest<Domain.Entities.Standard>;

/// <summary>
/// InstallStandard handler, handles <see cref="InstallStandard"/>
/// </summary>
/// <remarks>
/// Constructor
/// </remarks>
/// <param name="db"></param>
/// <param name="workCodeService"></param>
public class InstallStandardHandler(IApplicationDbContext db, IWorkCodeService workCodeService) : IRequestHandler<InstallStandard, Domain.Entities.Standard>
{
    public async Task<Domain.Entities.Standard> Handle(InstallStandard request, CancellationToken cancel)
    {
        // Null is returned when the standard is already installed, not offered, or its download
        // fails.
        var dbStandard = await db.Standard.FirstOrDefaultAsync(c => c.Id == request.StandardId, cancel).ConfigureAwait(false);
        var standard = dbStandard;
        if (standard is null)
        {
            var availableStandards = await workCodeService.GetAvailableStandardsAsync().ConfigureAwait(false);
            standard = availableStandards.FirstOrDefault(c => c.Id == request.StandardId);
            if (standard is null) return null;
        }
        else
        {
            // Standard record already exists in the database, return null if it is already installed.
            if (standard.Installed) return null;

            // Get the standard record from the database and accept any modifications.
            // We leave this record tracked by the IApplicationDbContext, so it will
            // get included in the call to SaveChangesAsync() inside the transaction.
            standard.AcceptChanges(false);
        }

        // Downloading happens before the transaction so a failed download leaves the database
        // untouched.
        var result = await workCodeService.DownloadStandardAsync(request.StandardId).ConfigureAwait(false);
        if (result is null) return null;

        var connection = result.GetConnection();
        // The downloaded connection stays open for the whole transaction because work codes and
        // documents are read from it while being tracked.
        await using (connection.ConfigureAwait(false))
        {
            // The following task will be executed inside a transaction
            await db.ExecuteInTransactionAsync(async () =>
            {
                var workCodes = workCodeService.GetWorkCodes(connection);
                db.Track(workCodes);

                var documents = workCodeService.GetWorkCodeDocuments(connection);
                db.Track(documents);

                // The standard is marked installed in the same save as its codes and documents, so
                // a failed save leaves it uninstalled.
                standard.Installed = true;
                standard.Version = result.Version;
                db.Track(standard);

                await db.SaveChangesAsync(cancel).ConfigureAwait(false);
            }).ConfigureAwait(false);
        }

        // The download is removed only after the transaction commits; if it throws, the downloaded
        // data remains.
        result.DeleteDownload();
        return standard;
    }
}
