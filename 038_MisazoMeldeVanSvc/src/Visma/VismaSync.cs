/*
 * Imports cost lines from the Visma accounting database into the application database, and copies
 * Visma invoice numbers back onto outgoing invoices. SyncAsync reads the newest VismaCreated stamp
 * of stored invoice items and fetches Visma rows newer than it and inside the requested day
 * window. It then imports them: rows are grouped into incoming invoices by project number and
 * voucher number, supplier customers and cost groups are matched or created, documents are
 * downloaded, and everything is saved in one SaveChanges call. Last it fills invoice numbers on
 * exported outgoing invoices. Each helper opens its own short-lived context from one of the two
 * factories.
 */
using System.Globalization;
using F23.StringSimilarity;
using Flurl.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Shared.Extensions;
using Misazo.MeldeVan.Svc.Visma.Data;

namespace Misazo.MeldeVan.Svc.Visma;

public class VismaSync : IVismaSync
{
  private readonly IApplicationDbContextFactory _dbContextFactory;
  private readonly IDbContextFactory<VismaDbContext> _vismaDbContextFactory;

  /// <summary>
  /// An import row extended with its voucher number (VismaId) and its line sequence number
  /// (ItemVismaId); together with the project number these identify an invoice and one of its
  /// lines.
  /// </summary>
  private class InvoiceItem : RegnskapImportDatabase
  {
    public decimal VismaId { get; init; }
    public decimal ItemVismaId { get; init; }
  }

  public VismaSync(IApplicationDbContextFactory dbContextFactory, IDbContextFactory<VismaDbContext> vismaDbContextFactory)
  {
    _dbContextFactory = dbContextFactory;
    _vismaDbContextFactory = vismaDbContextFactory;
  }

  /// <summary>
  /// Period is a look-back window in days and must be at least 1; a cancelled token returns before
  /// any database work.
  /// </summary>
  public async Task SyncAsync(int period, CancellationToken cancellationToken = default)
  {
    if (period <= 0)
    {
      throw new ArgumentException(null, nameof(period));
    }

    if (cancellationToken.IsCancellationRequested)
    {
      return;
    }

    // Null when no stored item has a VismaCreated stamp, which lifts the lower bound so only the
    // day window limits the fetch.
    DateTime? maxDate = await GetMaxImportDateAsync(cancellationToken);
    List<InvoiceItem> vismaItems = await GetImportDatabaseAsync(period, maxDate, cancellationToken).ConfigureAwait(false);

    if (vismaItems.Count > 0)
    {
      await ImportAsync(vismaItems, cancellationToken).ConfigureAwait(false);
    }

    // Runs even when nothing new was imported, because outgoing invoices can get their Visma
    // number at any later time.
    await SyncMeldeVanInvoicesAsync(cancellationToken).ConfigureAwait(false);
  }

  private async Task SyncMeldeVanInvoicesAsync(CancellationToken cancel = default)
  {
    await using var ctx = await _dbContextFactory.CreateDbContextAsync(cancel).ConfigureAwait(false);

    // Selects invoices already exported to Visma that still have no invoice number; with none,
    // Visma is not queried.
    var invoices = await ctx.OutgoingInvoice.Where(p => p.VismaExportDate.HasValue && string.IsNullOrEmpty(p.InvoiceNr)).ToListAsync(cancel).ConfigureAwait(false);
    var keys = invoices.Select(p => p.Id).ToArray();
    if (keys.Length == 0)
    {
      return;
    }

    await using (VismaDbContext vismaCtx = await _vismaDbContextFactory.CreateDbContextAsync(cancel).ConfigureAwait(false))
    {
      // Only Visma rows that already carry an invoice number are fetched, so invoices Visma has
      // not numbered yet stay untouched and are retried on the next call.
      var result = await vismaCtx.MeldeVanInvoice.Where(p => keys.Contains(p.Id) && !string.IsNullOrEmpty(p.VismaInvoiceNr)).Select(p => new
      {
        p.Id,
        p.VismaInvoiceNr,
        p.VismaInvoiceSum
      })
      .ToListAsync(cancel).ConfigureAwait(false);

      foreach (var v in result)
      {
        // First cannot fail here, since the Visma query only returns ids taken from this list.
        var item = invoices.First(p => p.Id == v.Id);
        item.InvoiceNr = v.VismaInvoiceNr;
        item.VismaInvoiceSum = v.VismaInvoiceSum;
      }
    }

    // The invoices were loaded through ctx and changed in memory; they are handed to Track before
    // the save.
    ctx.Track(invoices);
    await ctx.SaveChangesAsync(cancel).ConfigureAwait(false);
  }

  private async Task<DateTime?> GetMaxImportDateAsync(CancellationToken cancel = default)
  {
    await using var ctx = await _dbContextFactory.CreateDbContextAsync(cancel).ConfigureAwait(false);
    // MaxAsync over a nullable selector gives null on an empty set instead of throwing.
    return await ctx.IncomingInvoiceItem.Where(p => p.VismaCreated != null).MaxAsync(p => p.VismaCreated, cancel).ConfigureAwait(false);
  }

  private async Task<List<InvoiceItem>> GetImportDatabaseAsync(int period, DateTime? maxDate, CancellationToken cancellationToken = default)
  {
    // For example, a period of 30 gives rows dated from thirty days before the current local time.
    var from = DateTime.Now.AddDays(-period);
    await using var context = await _vismaDbContextFactory.CreateDbContextAsync(cancellationToken).ConfigureAwait(false);
    // ImportId holds a date-time as text (it is parsed that way during import); the cast through
    // object lets it be compared with maxDate inside the query. Only cost rows that have a
    // project, a voucher number and a sequence number pass.
    var l = await context.RegnskapImportDatabase
      .Where(c =>
        c.Dato >= from &&
        (!maxDate.HasValue || (DateTime)(object)c.ImportId! > maxDate) &&
        c.CostType == "Cost" &&
        !string.IsNullOrEmpty(c.Prosjekt) &&
        c.Bilagsnr.HasValue &&
        c.BilagsnrSekvnr.HasValue
      )
      .Select(c => new InvoiceItem
      {
        Prosjekt = c.Prosjekt!.Trim(),
        VismaId = c.Bilagsnr!.Value,
        Dato = c.Dato,
        Mottaksnr = c.Mottaksnr,
        PoNumber = c.PoNumber,
        ProjectName = c.ProjectName,
        ImportId = c.ImportId,
        ItemVismaId = c.BilagsnrSekvnr!.Value,
        Belop = c.Belop,
        LevNr = c.LevNr,
        LevNavn = c.LevNavn,
        OrgNr = c.OrgNr!.Trim(),
        WebId = c.WebId,
        Prodkode = c.Prodkode!.Trim(),
        CostCodeName = c.CostCodeName,
      }).ToListAsync(cancellationToken).ConfigureAwait(false);

    return l;
  }

  private async Task ImportAsync(List<InvoiceItem> vismaItems, CancellationToken cancel = default)
  {
    // Distinct keys bound the lookups below to the projects and vouchers in this batch.
    var projectNrs = vismaItems.Select(c => c.Prosjekt).Distinct().ToArray();
    var vismaIds = vismaItems.Select(c => (int)c.VismaId).Distinct().ToArray();

    var cgCodes = vismaItems.Where(p => !string.IsNullOrEmpty(p.Prodkode)).Select(p => p.Prodkode).Distinct().ToArray();
    // Used for fuzzy supplier name matching when neither vendor number nor organisation number
    // finds a customer.
    var dice = new SorensenDice();

    // Keys of voucher and WebId already downloaded in this call, so one document URL per voucher
    // is fetched once.
    HashSet<string> webImportCache = [];

    await using var ctx = await _dbContextFactory.CreateDbContextAsync(cancel).ConfigureAwait(false);
    // Maps project number to project id; GroupBy keeps the first id when several projects share a
    // number, so ToDictionary does not throw.
    var projects = (await ctx.Project
      .Where(p => projectNrs.Contains(p.Number))
      .Select(c => new
      {
        c.Id,
        c.Number
      })
      .ToListAsync(cancel).ConfigureAwait(false)).GroupBy(c => c.Number).ToDictionary(c => c.Key, c => c.First().Id);

    // Subcontract orders of these projects, used later to link an item to a tender by customer,
    // project and order number.
    var projs = await ctx.Subcontractor.Where(p => projects.Values.Contains(p.Tender.ProjectId) && p.CustomerId.HasValue && !string.IsNullOrEmpty(p.OrderNr))
      .Select(p => new
      {
        CustomerId = p.CustomerId!.Value,
        p.Tender.ProjectId,
        p.OrderNr,
        p.TenderId
      }).ToListAsync(cancel).ConfigureAwait(false);

    // Existing invoices for this batch, with their items loaded so lines already imported can be
    // skipped; new invoices are appended to this same list.
    var cg = (await ctx.IncomingInvoice.Where(c => projectNrs.Contains(c.VismaProjectNumber) && c.VismaId != null && vismaIds.Contains(c.VismaId.Value))
      .Include(p => p.IncomingInvoiceItem)
      .ToListAsync(cancel).ConfigureAwait(false));

    List<IncomingInvoice> incomingInvoices = cg;
    // Only global cost groups (no project) are considered, keyed by code with the first id kept on
    // duplicates.
    var codeGroups = (await ctx.CostGroup.Where(p => cgCodes.Contains(p.Code) && p.ProjectId == null)
      .Select(c => new
      {
        c.Id,
        c.Code
      })
      .ToListAsync(cancel).ConfigureAwait(false)).GroupBy(c => c.Code).ToDictionary(c => c.Key, c => c.First().Id);

    // All customers are loaded, because the name match may pick any of them; the two dictionaries
    // index them by vendor number and by registry number.
    var customers = await ctx.Customer.ToListAsync(cancel).ConfigureAwait(false);
    customers.AcceptChanges(false);
    var vendorCodes = customers.Where(p => p.VismaVendorNumber.HasValue).GroupBy(p => p.VismaVendorNumber!.Value)
      .ToDictionary(p => p.Key, p => p.First());
    var regNumbers = customers.Where(p => !string.IsNullOrEmpty(p.RegistryNumber)).GroupBy(p => p.RegistryNumber!).ToDictionary(p => p.Key, p => p.First());
    var newCgs = new List<CostGroup>();

    foreach (InvoiceItem item in vismaItems)
    {
      // Returning here skips the final save, so nothing from this call is stored.
      if (cancel.IsCancellationRequested)
      {
        return;
      }

      // An invoice is identified by project number plus voucher number; rows with the same pair
      // add lines to one invoice.
      var invoice = incomingInvoices.FirstOrDefault(p => p.VismaProjectNumber == item.Prosjekt && p.VismaId == item.VismaId);
      if (invoice == null)
      {
        invoice = new IncomingInvoice
        {
          Id = Guid.CreateVersion7(),
          CustomerName = item.LevNavn,
          VismaId = (int)item.VismaId,
          VismaProjectNumber = item.Prosjekt,
          VismaProjectName = item.ProjectName,
        };
        incomingInvoices.Add(invoice);
      }

      // Supplier matching order: Visma vendor number, then organisation number, then a name
      // similarity of at least 0.9, else a new supplier when a vendor number exists. Matches fill
      // in missing registry or vendor numbers.
      if (item.LevNr.HasValue && vendorCodes.TryGetValue(item.LevNr.Value, out var lcust))
      {
        invoice.CustomerId = lcust.Id;
        if (!string.IsNullOrEmpty(item.OrgNr) && string.IsNullOrEmpty(lcust.RegistryNumber))
        {
          lcust.RegistryNumber = item.OrgNr;
        }
      }
      else if (!string.IsNullOrEmpty(item.OrgNr) && regNumbers.TryGetValue(item.OrgNr, out var ocust))
      {
        invoice.CustomerId = ocust.Id;
        if (item.LevNr.HasValue)
        {
          ocust.VismaVendorNumber = item.LevNr;
          // Add cannot collide here: when LevNr has a value, the first branch already failed to
          // find it in vendorCodes.
          vendorCodes.Add(item.LevNr.Value, ocust);
          ocust.CustomerCategoryId ??= CustomerCategory.SupplierCategoryId;
        }
      }
      else
      {
        // The best-scoring customer at or above 0.9 wins; identical trimmed names score 1.
        var leven = customers.Select(p => new { Customer = p, similarity = dice.Similarity(p.Name.Trim(), item.LevNavn!.Trim()) }).Where(p => p.similarity >= 0.9).MaxBy(p => p.similarity);
        if (leven != null)
        {
          invoice.CustomerId = leven.Customer.Id;
          if (!string.IsNullOrEmpty(item.OrgNr) && string.IsNullOrEmpty(leven.Customer.RegistryNumber))
          {
            leven.Customer.RegistryNumber = item.OrgNr;
          }

          if (item.LevNr.HasValue)
          {
            leven.Customer.VismaVendorNumber = item.LevNr;
            vendorCodes.Add(item.LevNr.Value, leven.Customer);
            leven.Customer.CustomerCategoryId ??= CustomerCategory.SupplierCategoryId;
          }
        }
        else
        {
          // Without a vendor number no customer is created and the invoice keeps no customer id.
          if (item.LevNr.HasValue)
          {
            Customer customer = new()
            {
              Id = Guid.CreateVersion7(),
              Name = item.LevNavn!,
              VismaVendorNumber = item.LevNr,
              RegistryNumber = item.OrgNr,
              CustomerCategoryId = CustomerCategory.SupplierCategoryId,
            };
            customers.Add(customer);
            vendorCodes.Add(customer.VismaVendorNumber!.Value, customer);
            invoice.CustomerId = customer.Id;
          }
        }
      }

      // Header fields are overwritten by every row of the invoice, so the last row processed
      // decides them.
      invoice.InvoiceDate = item.Dato;
      invoice.InvoiceNr = item.Mottaksnr;
      invoice.OrderNr = item.PoNumber;

      // Skips a row whose sequence number already exists on the invoice, which makes re-fetching
      // overlapping rows harmless.
      if (!invoice.IncomingInvoiceItem.All(p => p.VismaId != (int)item.ItemVismaId))
      {
        continue;
      }

      // Codegroup
      if (!string.IsNullOrEmpty(item.Prodkode) && !codeGroups.ContainsKey(item.Prodkode))
      {
        // A new global cost group is registered in codeGroups at once, so later rows with the same
        // code reuse it instead of creating a duplicate.
        var cg2 = new CostGroup
        {
          Id = Guid.CreateVersion7(),
          Code = item.Prodkode!,
          Description = item.CostCodeName!,
        };
        newCgs.Add(cg2);
        codeGroups.Add(cg2.Code, cg2.Id);
      }

      // VismaCreated is parsed from ImportId; its maximum becomes the lower bound of the next
      // call's fetch. ProjectId stays null when the project number is unknown.
      var invoiceItem = new IncomingInvoiceItem
      {
        Id = Guid.CreateVersion7(),
        IncomingInvoiceId = invoice.Id,
        ProjectId = projects.TryGetValue(item.Prosjekt, out var proj) ? proj : null,
        Amount = item.Belop ?? 0,
        CostGroupId = !string.IsNullOrEmpty(item.Prodkode) ? codeGroups[item.Prodkode] : null,
        VismaId = (int)item.ItemVismaId,
        VismaCreated = DateTime.Parse(item.ImportId!, CultureInfo.InvariantCulture)
      };

      invoice.IncomingInvoiceItem.Add(invoiceItem);
      if (invoice.CustomerId != null &&
        !string.IsNullOrEmpty(invoice.OrderNr) &&
        invoiceItem.ProjectId != null)
      {
        // A tender is linked only when customer, project and order number all match a subcontract;
        // otherwise TenderId stays null.
        invoiceItem.TenderId = projs.FirstOrDefault(p => p.CustomerId == invoice.CustomerId.Value && p.ProjectId == invoiceItem.ProjectId.Value && p.OrderNr == invoice.OrderNr)?.TenderId;
      }

      if (string.IsNullOrEmpty(item.WebId))
      {
        continue;
      }

      // The key is checked after the line is added, so a repeated URL still gets its line, only
      // not a second document.
      var key = $"{item.VismaId},{item.WebId}";

      if (!webImportCache.Add(key))
      {
        continue;
      }

      try
      {
        // Any failure in the download or document creation is swallowed; the invoice line is kept
        // without a document.
        var response = await item.WebId!.GetAsync(HttpCompletionOption.ResponseContentRead, cancel).ConfigureAwait(false);
        var buffer = await response.GetBytesAsync().ConfigureAwait(false);

        string? path = response.ResponseMessage.RequestMessage.RequestUri?.LocalPath;
        var fileName = Path.GetFileName(path);
        var name = Path.GetFileNameWithoutExtension(path);
        var ext = Path.GetExtension(path);

        var document = new Document
        {
          Id = Guid.CreateVersion7(),
          Name = name.Truncate(1000),
          FileName = fileName.Truncate(1000),
          FileType = ext.Truncate(100) ?? string.Empty,
          FileBody = buffer,
          FileSize = buffer.Length,
        };
        document.ComputeFileBodyChecksum();
        invoice.IncomingInvoiceDocument.Add(new IncomingInvoiceDocument
        {
          Id = Guid.CreateVersion7(),
          IncomingInvoiceId = invoice.Id,
          DocumentId = document.Id,
          Document = document
        });
      }
      catch
      {
        // ignored
      }
    }

    // For example, lines of 50 and 150 give an invoice amount of 200. The amount is recomputed
    // over all lines, old and new.
    foreach (var invoice in incomingInvoices)
    {
      if (invoice.IncomingInvoiceItem.Count > 0)
      {
        invoice.Amount = invoice.IncomingInvoiceItem.Sum(p => p.Amount);
        foreach (IncomingInvoiceItem item in invoice.IncomingInvoiceItem)
        {
          if (item.Amount != 0 && invoice.Amount != 0)
          {
            // For example, an invoice amount of 200 and a line amount of 50 give 50 / 200 * 100 =
            // 25. Zero-amount lines, and lines of a zero-total invoice, keep their previous value.
            item.ProportionPercent = item.Amount / invoice.Amount * 100m;
          }
        }
      }
    }

    // New cost groups, all customers and the full invoice graph are handed over before one
    // SaveChanges, so the import is stored together.
    ctx.Track(newCgs);
    ctx.Track(customers);
    ctx.TrackGraph(incomingInvoices);
    await ctx.SaveChangesAsync(cancel).ConfigureAwait(false);
  }
}
