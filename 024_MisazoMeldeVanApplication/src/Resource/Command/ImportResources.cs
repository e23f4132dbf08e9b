/*
 * Synchronises a resource group with an imported list of resources matched by a composite key,
 * inside one database transaction. Incoming resources are first indexed by the key built from the
 * identifier properties. Existing group members without a match are soft-deleted when Delete is
 * set. Matched members get the mapped properties copied, and names refreshed by the import are
 * pushed to the snapshot names stored on calculations and outgoing invoice sub-items. Finally,
 * unmatched imported resources are cloned into the group when Add is set. The shared list in Group
 * is edited in place alongside the database, so it reflects every removal and addition.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Application.Resource.Command;


/// <summary>
/// Identifiers names the properties that form the matching key; MappedProperties names the
/// properties copied onto matched resources, and each entry must be one of the names handled in the
/// handler or the import throws.
/// </summary>
public record ImportResources(
    string[] Identifiers,
    string[] MappedProperties,
    ResourceGroup Group,
    Domain.Entities.Resource[] Resources,
    bool Add,
    bool Update,
    bool Delete
) : IRequest<bool>;

public class ImportResourcesHandler : IRequestHandler<ImportResources, bool>
{
    #region Fields

    private IApplicationDbContext db;

    #endregion Fields

    public ImportResourcesHandler(IApplicationDbContext db) => this.db = db;

    public async Task<bool> Handle(ImportResources request, CancellationToken cancel)
    {
        // FirstAsync throws when no default project settings row exists, so an import needs at
        // least one; its VAT rate is the fallback for VAT tax rates below.
        var vatRate = await db.DefaultProjectSettings.Select(c => c.VatRate).FirstAsync(cancel).ConfigureAwait(false);
        
        // Imported resources whose key is null are dropped by GroupBy, and when several share a
        // key only the first is used.
        var newResources = GroupBy(request.Resources, request.Identifiers)
                          .ToDictionary(c => c.Key,
                                c => c.First());
        var properties = request.MappedProperties;
        var result     = false;
        await db.ExecuteInTransactionAsync(async () =>
            {
                var removable = new List<Guid>();
                // A member is a deletion candidate when its own key is null or no imported
                // resource has the same key.
                foreach (var res in request.Group.List.Where(res =>
                             {
                                 var o = res.GetKey(request.Identifiers);
                                 return o == null || !newResources.ContainsKey(o);
                             }))
                {
                    // Without Delete, unmatched members are left untouched and do not set the
                    // result.
                    if (request.Delete == false)
                        continue;
                    removable.Add(res.Id);
                    result = true;
                }

                // Deletion is soft, and it is saved before the list is edited so the in-memory
                // group matches the stored state.
                await db.SoftDeleteAsync<Domain.Entities.Resource>(p => removable.Contains(p.Id), cancel).ConfigureAwait(false);
                await db.SaveChangesAsync(cancel).ConfigureAwait(false);
                // Removing the deleted ids from Group.List keeps them out of the update loop and
                // the add-phase key check.
                foreach (var id in removable)
                    request.Group.List.RemoveAll(p => p.Id == id);

                foreach (var res in request.Group.List)
                {
                    var key = res.GetKey(request.Identifiers);
                    // Members with no imported counterpart are skipped; with Delete unset these
                    // are the unmatched ones that were kept.
                    if (key == null || !newResources.TryGetValue(key, out var src))
                        continue;
                    // Each mapped property name is compared case-insensitively; a name not handled
                    // below throws, which ends the transaction callback with an exception.
                    foreach (var prop in properties)
                    {
                        if (string.Equals(prop, nameof(Domain.Entities.Resource.Name), StringComparison.OrdinalIgnoreCase))
                        {
                            // Names on child resources are never overwritten by the import.
                            if (res.ParentId != null)
                                continue;
                            // With Add set the value is always copied; otherwise only when the
                            // imported resource has a ProjectId and its Name is marked modified,
                            // and the non-short-circuit operators still evaluate IsModified in
                            // every case.
                            if (request.Add | (src.ProjectId != null & src.IsModified(e => e.Name)))
                                res.Name = src.Name;
                        }
                        else if (string.Equals(prop, nameof(Domain.Entities.Resource.ShortName), StringComparison.OrdinalIgnoreCase))
                        {
                            if (res.ParentId != null)
                                continue;
                            if (request.Add | (src.ProjectId != null & src.IsModified(e => e.ShortName)))
                                res.ShortName = src.ShortName;
                        }
                        else if (string.Equals(prop, nameof(Domain.Entities.Resource.IsActive), StringComparison.OrdinalIgnoreCase))
                            res.IsActive = src.IsActive;
                        else if (string.Equals(prop, nameof(Domain.Entities.Resource.UnitCost), StringComparison.OrdinalIgnoreCase))
                        {
                            if (request.Add | (src.ProjectId != null & src.IsModified(e => e.UnitCost)))
                            {
                                res.UnitCost = src.UnitCost;
                                // The cost change is stamped only for active resources.
                                if(res.IsActive)
                                    res.UnitCostChangedDate = DateTime.Now;
                            }
                        }
                        else if (string.Equals(prop, nameof(Domain.Entities.Resource.MeasureUnitId), StringComparison.OrdinalIgnoreCase))
                        {
                            // The MeasureUnitId mapping is applied by copying WholePackUnitView,
                            // not the id itself.
                            if (request.Add | src.IsModified(e => e.MeasureUnitId))
                                res.WholePackUnitView = src.WholePackUnitView;
                        }
                        else if (string.Equals(prop, nameof(Domain.Entities.Resource.LastCalibrationDate), StringComparison.OrdinalIgnoreCase))
                        {
                            if (request.Add | src.IsModified(e => e.LastCalibrationDate))
                                res.LastCalibrationDate = src.LastCalibrationDate;
                        }
                        else if (string.Equals(prop, nameof(Domain.Entities.Resource.LastChangedDate), StringComparison.OrdinalIgnoreCase))
                        {
                            if (request.Add | src.IsModified(e => e.LastChangedDate))
                                res.LastChangedDate = src.LastChangedDate;
                        }
                        else if (string.Equals(prop, nameof(Domain.Entities.Resource.Description), StringComparison.OrdinalIgnoreCase))
                        {
                            if (request.Add | src.IsModified(e => e.Description))
                                res.Description = src.Description;
                        }
                        else if (string.Equals(prop, nameof(Domain.Entities.Resource.IsSummary), StringComparison.OrdinalIgnoreCase))
                        {
                            if (request.Add | src.IsModified(e => e.IsSummary))
                                res.IsSummary = src.IsSummary;
                        }
                        else if (string.Equals(prop, nameof(Domain.Entities.Resource.IsOnReceive), StringComparison.OrdinalIgnoreCase))
                        {
                            if (request.Add | src.IsModified(e => e.IsOnReceive))
                                res.IsOnReceive = src.IsOnReceive;
                        }
                        else if (string.Equals(prop, nameof(Domain.Entities.Resource.ExportByAsize), StringComparison.OrdinalIgnoreCase))
                        {
                            if (request.Add | src.IsModified(e => e.ExportByAsize))
                                res.ExportByAsize = src.ExportByAsize;
                        }
                        else if (string.Equals(prop, nameof(Domain.Entities.Resource.InCostCalculation), StringComparison.OrdinalIgnoreCase))
                        {
                            if (request.Add | src.IsModified(e => e.InCostCalculation))
                                res.InCostCalculation = src.InCostCalculation;
                        }
                        else if (string.Equals(prop, nameof(Domain.Entities.Resource.InVatTaxCalculation), StringComparison.OrdinalIgnoreCase))
                        {
                            if (request.Add | src.IsModified(e => e.InVatTaxCalculation))
                            {
                                res.InVatTaxCalculation = src.InVatTaxCalculation;
                                // Because ?? binds looser than +, a missing imported rate falls
                                // back to the whole 1 + vatRate / 100, and turning VAT calculation
                                // off resets the rate to that default.
                                if (src.InVatTaxCalculation)
                                    res.VatTaxRate = src.VatTaxRate ?? 1 + vatRate / 100;
                                else
                                    res.VatTaxRate = 1 + vatRate / 100;
                            }
                        }
                        else if (string.Equals(prop, nameof(Domain.Entities.Resource.VatTaxRate), StringComparison.OrdinalIgnoreCase))
                        {
                            // Outside Add mode the rate is taken only when the imported resource
                            // has VAT calculation on and its rate is marked modified.
                            if (request.Add | (src.InVatTaxCalculation & src.IsModified(e => e.VatTaxRate)))
                                res.VatTaxRate = src.VatTaxRate ?? 1 + vatRate / 100;
                        }
                        else if (string.Equals(prop, nameof(Domain.Entities.Resource.InCurrencyCalculation), StringComparison.OrdinalIgnoreCase))
                        {
                            if (request.Add | src.IsModified(e => e.InCurrencyCalculation))
                                res.InCurrencyCalculation = src.InCurrencyCalculation;
                        }
                        else if (string.Equals(prop, nameof(Domain.Entities.Resource.InProfitCalculation), StringComparison.OrdinalIgnoreCase))
                        {
                            if (request.Add | src.IsModified(e => e.InProfitCalculation))
                                res.InProfitCalculation = src.InProfitCalculation;
                        }
                        else if (string.Equals(prop, nameof(Domain.Entities.Resource.MinimalSaleQuantityView), StringComparison.OrdinalIgnoreCase))
                        {
                            if (request.Add | src.IsModified(e => e.MinimalSaleQuantityView))
                                res.MinimalSaleQuantityView = src.MinimalSaleQuantityView;
                        }
                        else if (string.Equals(prop, nameof(Domain.Entities.Resource.UnitPrice), StringComparison.OrdinalIgnoreCase))
                        {
                            if (request.Add | src.IsModified(e => e.UnitPrice))
                            {
                                res.UnitPrice = src.UnitPrice;
                            }
                        }
                        else
                            throw new Exception("Invalid property " + prop);
                    }

                    // OriginalName and BasicUnitId are copied for every matched resource, whether
                    // or not they are among the mapped properties.
                    res.OriginalName = src.OriginalName;
                    res.BasicUnitId  = src.BasicUnitId;
                }
                // Taken after the import values are applied and before the save accepts them, so
                // it holds the resources whose names the import changed.
                var nameModifiedIds
                    = request
                      .Group
                      .List
                      .Where(res => Misazo.MeldeVan.Common.Extensions.ChangeTrackerExtensions.IsModified(res, e => e.Name, e => res.ShortName))
                      .Select(res => res.Id)
                      .ToArray();
                // Tracks the whole remaining list, so each property change made above is included
                // in the next save.
                db.Track(request.Group.List);

                // Snapshot names on calculations and invoice items are refreshed from their
                // resources, for the resources whose names the import changed.
                var calculations = (await db
                                          .Calculation
                                          .Where(p => nameModifiedIds.Contains(p.ResourceId))
                                          .Select(p => new
                                                  {
                                                      p.Resource.Name,
                                                      p.Resource.ShortName,
                                                      Calculation = p
                                                  })
                                          .ToListAsync(cancel)
                                          .ConfigureAwait(false))
                                   .Where(p => !p.Calculation.IsModified(r => r.ResourceName, r => r.ResourceShortName))
                                   .Select(p => p.Calculation);
                // Calculations whose snapshot names are already marked modified are left alone;
                // the filter runs in memory after loading, because it checks change-tracker state.
                foreach (var cl in calculations)
                {
                    cl.ResourceName      = cl.Resource.Name;
                    cl.ResourceShortName = cl.Resource.ShortName;
                    db.Track(cl);
                }

                // Outgoing invoice sub-items get the same refresh as calculations, with the same
                // skip for already modified snapshot names.
                var invoiceItems = (await db
                                          .OutgoingInvoiceSubItem
                                          .Where(p => nameModifiedIds.Contains(p.ResourceId))
                                          .Select(e => new
                                                  {
                                                      e.Resource.Name,
                                                      e.Resource.ShortName,
                                                      OutgoingInvoiceSubItem = e
                                                  })
                                          .ToListAsync(cancel)
                                          .ConfigureAwait(false))
                                   .Where(e => !e.OutgoingInvoiceSubItem.IsModified(p => p.ResourceName, p => p.ResourceShortName))
                                   .Select(e => e.OutgoingInvoiceSubItem);
                foreach (var oi in invoiceItems)
                {
                    oi.ResourceName      = oi.Resource.Name;
                    oi.ResourceShortName = oi.Resource.ShortName;
                    db.Track(oi);
                }


                // Updates and snapshot refreshes are saved before new resources are added, so the
                // add phase starts from stored state.
                await db.SaveChangesAsync(cancel).ConfigureAwait(false);
                // An imported key counts as new when no remaining group member produces an equal
                // key; keys are compared with object Equals, the same equality the dictionary
                // uses.
                foreach (var (key, src) in newResources)
                    if (!request.Group.List.Where(newRes => Equals(newRes.GetKey(request.Identifiers), key)).Any())
                    {
                        // Without Add, imported resources with no match are ignored.
                        if (request.Add == false)
                            continue;
                        // The clone is detached from any parent and project and assigned to this
                        // group, so it joins as a top-level group resource.
                        var res = src.Clone();

                        res.Parent       = null;
                        res.ParentId     = null;
                        res.BasicUnitId  = src.BasicUnitId;
                        res.OriginalName = src.OriginalName;
                        res.Notes        = null;
                        res.ProjectId    = null;
                        res.Project      = null;
                        res.ResourceGroupId = request.Group.Id;
                        request.Group.List.Add(res);
                        db.Track(res);
                        result = true;
                    }

                // The second save stores the added resources inside the same transaction.
                await db.SaveChangesAsync(cancel).ConfigureAwait(false);
            }).ConfigureAwait(false);
        // The result is true only when something was soft-deleted or added; updates to matched
        // resources alone leave it false.
        return result;
    }

    /// <summary>
    /// Groups resources by the key built from the given property names and drops the group whose
    /// key is null.
    /// </summary>
    private static IEnumerable<IGrouping<object, Domain.Entities.Resource>> GroupBy(IEnumerable<Domain.Entities.Resource> resources, string[] properties)
        => resources.GroupBy(r => r.GetKey(properties)).Where(c => c.Key != null);
}
