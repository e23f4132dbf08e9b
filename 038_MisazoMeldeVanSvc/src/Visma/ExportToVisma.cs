/*
 * Copies one pending export invoice from the application database into the Visma database, then
 * deletes it from the pending export set. Before writing, it links application customers that lack
 * a Visma number to the closest Visma customer by Sorensen-Dice name similarity. It saves those
 * links first so that a blank customer code on the invoice can be filled from them. The
 * application context lives for the whole call; the Visma context is open only for the matching
 * and the invoice write.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Svc.Visma.Data;
using F23.StringSimilarity;

namespace Misazo.MeldeVan.Svc.Visma;

public class ExportToVisma : IExportToVisma
{
    private readonly IApplicationDbContextFactory _meldeVanDbContextFactory;
    private readonly IDbContextFactory<VismaDbContext> _vismaDbContextFactory;

    public ExportToVisma(IApplicationDbContextFactory meldeVanDbContextFactory,
        IDbContextFactory<VismaDbContext> vismaDbContextFactory)
    {
        _meldeVanDbContextFactory = meldeVanDbContextFactory;
        _vismaDbContextFactory = vismaDbContextFactory;
    }

    public async Task ExportAsync(Guid outgoingInvoiceId, CancellationToken cancel = default)
    {
        await ExportInvoiceToVismaAsync(outgoingInvoiceId, cancel).ConfigureAwait(false);
    }

    private async Task ExportInvoiceToVismaAsync(Guid outgoingInvoiceId, CancellationToken cancel)
    {
        await using var dbContext = await _meldeVanDbContextFactory.CreateDbContextAsync(cancel).ConfigureAwait(false);

        // Projects the pending row straight into the Visma invoice shape, so the same object can
        // later be added or updated in the Visma context.
        MeldeVanInvoice? result = await dbContext.VismaExportInvoice
            .Where(c => c.Id == outgoingInvoiceId).Select(p => new MeldeVanInvoice
            {
                Id = p.Id,
                InvoiceDate = p.InvoiceDate,
                SequenceNr = p.SequenceNr,
                InvoiceType = p.InvoiceType,
                CustomerName = p.CustomerName,
                CustomerCode = p.CustomerCode,
                CustomerOrgNr = p.CustomerOrgNr,
                ProjectNr = p.ProjectNr,
                ProjectName = p.ProjectName,
                PeriodSum = p.PeriodSum,
                PeriodDeposit = p.PeriodDeposit,
                InvoiceSum = p.InvoiceSum,
                Addition = p.Addition,
                InvoiceFile = p.InvoiceFile
            }).FirstOrDefaultAsync(cancel).ConfigureAwait(false);

        //return early if invoice is not found
        if(result == null) return;

        try
        {
            bool saveChanges = true;

            await using (var vismaContext =
                             await _vismaDbContextFactory.CreateDbContextAsync(cancel).ConfigureAwait(false))
            {
                // Loads only number, org number and name for every Visma customer, because the
                // similarity comparison runs in memory.
                var vismaCustomers = await vismaContext.Kunder.Select(p => new
                {
                    KundeNr = p.KundeNr,
                    OrgNr = p.OrgNr,
                    Kundenavn = p.Kundenavn
                }).ToListAsync(cancel).ConfigureAwait(false);

                var meldeVanCustomers = await dbContext.Customer.ToListAsync(cancel).ConfigureAwait(false);
                meldeVanCustomers.AcceptChanges();

                var similar = new SorensenDice();

                foreach (var c in meldeVanCustomers)
                {
                    // Customers that already have a Visma number are skipped, so existing links
                    // are never overwritten. Names are compared trimmed, scores below 0.9 are
                    // dropped, and the highest remaining score wins: with scores 0.92 and 0.95,
                    // the 0.95 customer is chosen. If nothing reaches 0.9, the customer stays
                    // unlinked.
                    if (!c.VismaCustomerNumber.HasValue)
                    {
                        // Find most similar names in vismaCustomers
                        var selected = vismaCustomers
                            .Select(p => new { p.KundeNr, p.OrgNr, similarity = similar.Similarity(p.Kundenavn.Trim(), c.Name.Trim()) })
                            .Where(p => p.similarity >= 0.9)
                            .MaxBy(p => p.similarity);
                        if (selected != null)
                        {
                            c.VismaCustomerNumber = selected.KundeNr;
                            // Keeps the existing registry number when the Visma customer has no
                            // org number.
                            if (!string.IsNullOrEmpty(selected.OrgNr))
                            {
                                c.RegistryNumber = selected.OrgNr;
                            }
                        }
                    }
                }

                dbContext.Track(meldeVanCustomers);
                // Customer links are committed here, before the Visma write, so they persist even
                // if the invoice export below fails.
                await dbContext.SaveChangesAsync(cancel).ConfigureAwait(false);

                if (string.IsNullOrEmpty(result.CustomerCode))
                {
                    // Falls back on an exact, untrimmed name match; the code stays null if there
                    // is no match or the customer has no Visma number.
                    result.CustomerCode = meldeVanCustomers.FirstOrDefault(c => c.Name == result.CustomerName)
                        ?.VismaCustomerNumber?.ToString();
                }

                // The lookup is untracked, so Update can attach the result object with the same Id
                // without a key conflict.
                var invoice =
                    await vismaContext.MeldeVanInvoice.AsNoTracking().FirstOrDefaultAsync(p => p.Id == outgoingInvoiceId, cancel)
                        .ConfigureAwait(false);
                if (invoice != null)
                {
                    // An invoice that already has a Visma invoice number is left untouched but
                    // still counts as exported.
                    if (string.IsNullOrEmpty(invoice.VismaInvoiceNr))
                    {
                        vismaContext.Update(result);
                    }
                }
                else
                {
                    vismaContext.Add(result);
                    saveChanges = false;
                }

                int rows = await vismaContext.SaveChangesAsync(cancel).ConfigureAwait(false);
                // Updated or already-numbered invoices always end up deleted from the pending set;
                // a newly added one is deleted only if exactly one row was written.
                saveChanges = saveChanges || rows == 1;
            }

            if (saveChanges)
            {
                // Runs directly as a database delete, bypassing the change tracker.
                await dbContext.VismaExportInvoice.Where(c => c.Id == outgoingInvoiceId)
                    .ExecuteDeleteAsync(cancel).ConfigureAwait(false);
            }
        }
        catch { throw; }
    }
}
