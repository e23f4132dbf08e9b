/*
 * Validates and enriches a batch of imported invoice rows in place, using reference data loaded
 * once before the loop: projects with their additions, cost groups, customers from an in-memory
 * list, and the keys of stored invoices or cost rows, depending on import mode. For each row,
 * customer, project, addition and cost group ids are resolved by case-insensitive lookup. Missing
 * or unmatched fields are added to InvalidProperties. Existing is set by comparing a joined key
 * against the stored keys. Nothing is written back to the database; all results live on the
 * request's rows.
 */
using Microsoft.EntityFrameworkCore;
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.IncomingInvoice.Query;

public class EvaluateImportingInvoicesHandler : IRequestHandler<EvaluateImportingInvoices>
{
    private IApplicationDbContext _db;
    private ICustomerList _customerList;

    public EvaluateImportingInvoicesHandler(IApplicationDbContext db, ICustomerList customerList)
    {
        _db = db;
        _customerList = customerList;
    }

    public async Task Handle(EvaluateImportingInvoices request, CancellationToken cancel)
    {
        // An empty batch returns before any query runs.
        if (request.Invoices.Count == 0)
        {
            return;
        }

        var checkProjects = await GetProjectsAsync(cancel)
            .ConfigureAwait(false);

        var costGroups = await GetCostGroupsAsync(cancel)
            .ConfigureAwait(false);

        var customers = GetCustomers();

        // The mode picks which stored keys to compare against: whole invoices keyed by customer
        // and invoice number, or cost rows that are also keyed by project number.
        var existing = request.Mode == InvoiceImportMode.Invoice ?
            await GetInvoicesAsync(cancel)
            .ConfigureAwait(false) :
            await GetCostRowsAsync(cancel)
            .ConfigureAwait(false);

        foreach (var invoice in request.Invoices)
        {
            invoice.CustomerName = invoice.CustomerName?.Trim();
            invoice.CustomerCode = string.IsNullOrWhiteSpace(invoice.CustomerCode) ? null : invoice.CustomerCode.Trim();
            // SourceCustomerName keeps the trimmed imported name, because a successful customer
            // match below overwrites CustomerName with the stored name.
            invoice.SourceCustomerName = invoice.CustomerName;
            
            // A blank code was normalised to null above, so the name is used in its place.
            var key = invoice.CustomerCode ?? invoice.CustomerName;

            ProjectMetadata? foundProject = null;

            // Customers are keyed by Code ?? Name, so a customer that has a code can only be found
            // by that code; a row that carries only the matching name will not find it.
            if (!string.IsNullOrEmpty(key) && customers.TryGetValue(key, out var customer))
            {
                invoice.CustomerId = customer.CustomerId;
                invoice.CustomerName = customer.CustomerName;
            }
            else
            {
                // Both fields are flagged because either one may have supplied the failed key.
                invoice.InvalidProperties.Add(nameof(invoice.CustomerName));
                invoice.InvalidProperties.Add(nameof(invoice.CustomerCode));
            }

            if (string.IsNullOrEmpty(invoice.InvoiceNr))
            {
                invoice.InvalidProperties.Add(nameof(invoice.InvoiceNr));
            }

            if (!invoice.InvoiceDate.HasValue)
            {
                invoice.InvalidProperties.Add(nameof(invoice.InvoiceDate));
            }

            if (!invoice.Amount.HasValue)
            {
                invoice.InvalidProperties.Add(nameof(invoice.Amount));
            }

            // A failed TryGetValue leaves foundProject null. A missing or unknown project number
            // is only flagged in Cost mode; in Invoice mode it is optional.
            if (!string.IsNullOrEmpty(invoice.ProjectNr) && checkProjects.TryGetValue(invoice.ProjectNr, out foundProject))
            {
                invoice.ProjectId = foundProject.ProjectId;
            }
            else if (request.Mode == InvoiceImportMode.Cost)
            {
                invoice.InvalidProperties.Add(nameof(invoice.ProjectNr));
            }

            // An unknown or empty cost group code is not flagged; CostGroupId is simply left
            // unset.
            if (!string.IsNullOrEmpty(invoice.CostGroupCode) && costGroups.TryGetValue(invoice.CostGroupCode, out var costGroup))
            {
                invoice.CostGroupId = costGroup;
            }

            if (!string.IsNullOrEmpty(invoice.AdditionNr))
            {
                // Additions are looked up only inside the matched project, so any addition number
                // on a row without a resolved project is flagged.
                if (foundProject != null && foundProject.Additions.TryGetValue(invoice.AdditionNr, out var additionId))
                {
                    invoice.AdditionId = additionId;
                }
                else
                {
                    invoice.InvalidProperties.Add(nameof(invoice.AdditionNr));
                }
            }

            // In invoice mode the stored keys were built with a null project number, so the row's
            // ProjectNr is left out of the key there. The key uses the row's code or
            // name after a customer match rewrote CustomerName to the canonical name.
            string k = GetHashCode(invoice.CustomerCode ?? invoice.CustomerName, invoice.InvoiceNr, request.Mode == InvoiceImportMode.Invoice ? null : invoice.ProjectNr);

            // The set was built with OrdinalIgnoreCase, so this match ignores case.
            invoice.Existing = existing.Contains(k);
        }
    }

    private async Task<HashSet<string>> GetInvoicesAsync(CancellationToken cancel)
    {
        // Rows without a customer or an invoice number are skipped. The customer part uses Code ??
        // Name, the same choice the import side makes.
        var existing = await _db.IncomingInvoice
            .Where(c => c.CustomerId.HasValue && c.InvoiceNr != null)
            .Select(c => new { CustomerCode = c.Customer.Code ?? c.Customer.Name, c.InvoiceNr })
            .ToListAsync(cancel)
            .ConfigureAwait(false);

        // Grouping and taking each Key removes keys that differ only by case. With no project
        // number, a key looks like "C1_$_A-7_$_", which matches what an Invoice-mode row produces.
        var existingInvoices = existing.GroupBy(c => GetHashCode(c.CustomerCode, c.InvoiceNr, null), StringComparer.OrdinalIgnoreCase)
            .Select(c => c.Key)
            .ToHashSet(StringComparer.OrdinalIgnoreCase);

        return existingInvoices;
    }

    private async Task<HashSet<string>> GetCostRowsAsync(CancellationToken cancel)
    {
        // Items without a project number are excluded, because Cost-mode keys always include a
        // project number.
        var existing = await _db.IncomingInvoiceItem
            .Where(c => c.IncomingInvoice.CustomerId.HasValue && c.IncomingInvoice.InvoiceNr != null && c.Project.Number != null)
            .Select(c => new
            {
                CustomerCode = c.IncomingInvoice.Customer.Code ?? c.IncomingInvoice.Customer.Name,
                c.IncomingInvoice.InvoiceNr,
                ProjectNr = c.Project.Number
            })
            .ToListAsync(cancel)
            .ConfigureAwait(false);

        var existingItems = existing.GroupBy(c => GetHashCode(c.CustomerCode, c.InvoiceNr, c.ProjectNr), StringComparer.OrdinalIgnoreCase)
            .Select(c => c.Key)
            .ToHashSet(StringComparer.OrdinalIgnoreCase);

        return existingItems;
    }

    private async Task<Dictionary<string, ProjectMetadata>> GetProjectsAsync(CancellationToken cancel)
    {
        var projects = await _db.Project
            .Where(c => !string.IsNullOrEmpty(c.Number))
            .Select(c => new
            {
                ProjectId = c.Id,
                ProjectNr = c.Number,
                Additions = c.Addition.Where(a => !string.IsNullOrEmpty(a.Number)).Select(a => new { AdditionId = a.Id, AdditionNr = a.Number })
            })
            .ToListAsync(cancel)
            .ConfigureAwait(false);

        // Projects whose numbers differ only by case share one entry, and the first one loaded
        // wins. Addition numbers are deduplicated the same way within each project.
        var checkProjects = projects
            .GroupBy(c => c.ProjectNr, StringComparer.OrdinalIgnoreCase)
            .ToDictionary(c => c.Key, c => c
                .Select(e =>
                    new ProjectMetadata
                    {
                        ProjectId = e.ProjectId,
                        Additions = e.Additions.GroupBy(g => g.AdditionNr, StringComparer.OrdinalIgnoreCase)
                            .ToDictionary(g => g.Key, g => g.First().AdditionId, StringComparer.OrdinalIgnoreCase)
                    })
                .First(), StringComparer.OrdinalIgnoreCase);

        return checkProjects;
    }

    private async Task<Dictionary<string, Guid>> GetCostGroupsAsync(CancellationToken cancel)
    {
        var costGroups = await _db.CostGroup
            .Select(c => new { c.Id, c.Code })
            .ToListAsync(cancel)
            .ConfigureAwait(false);

        // Codes that collide when case is ignored keep the Id of the first cost group loaded.
        var checkCostGroups = costGroups
            .GroupBy(c => c.Code, StringComparer.OrdinalIgnoreCase)
            .ToDictionary(c => c.Key, c => c.First().Id, StringComparer.OrdinalIgnoreCase);

        return checkCostGroups;
    }

    /// <summary>
    /// Built from the in-memory customer list rather than the database. When several customers
    /// share a key (ignoring case), the first one in the list is kept.
    /// </summary>
    private Dictionary<string, (Guid CustomerId, string CustomerName, string CustomerCode)> GetCustomers() => _customerList.BindingList
        .GroupBy(c => c.Code ?? c.Name, StringComparer.OrdinalIgnoreCase)
        .ToDictionary(
            c => c.Key, 
            c => c
                .Select(e => (e.Id, e.Name, e.Code))
                .First(), StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// string.Join writes a null element as an empty string, so ("C1", "A-7", null) gives
    /// "C1_$_A-7_$_" and ("C1", "A-7", "P9") gives "C1_$_A-7_$_P9".
    /// </summary>
    private static string GetHashCode(string customerCode, string invoiceNr, string? projectNr)
    {
        return string.Join("_$_", [customerCode, invoiceNr, projectNr]);
    }

    /// <summary>
    /// Holds a project's id together with a case-insensitive map from addition number to addition
    /// id, used to resolve AdditionNr within the matched project.
    /// </summary>
    private class ProjectMetadata
    {
        public Guid ProjectId { get; init; }
        public Dictionary<string, Guid> Additions { get; init; } = [];
    }
}
