/*
 * Builds an outgoing invoice report for one project by filling the model carried on the request
 * and returning that same object. It gathers customer info, project, company and the project's
 * default VAT rate, maps the main invoice, and takes the invoice address either from a budget
 * addition or from the project customer. It can also map a list of invoices and the user, then
 * load, filter and sort invoice items. Later steps read flags already set on request.Model, and
 * all item work is skipped when SkipItems is set.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Customer.Query;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Shared;

namespace Misazo.MeldeVan.Application.Reports.Query;

using Misazo.MeldeVan.Application.Reports.Models;

/// <summary>
/// Gets its sub-results by calling the injected request handlers directly and reads the rest
/// through the database context.
/// </summary>
public class FillOutgoingInvoiceReportHandler(
    IApplicationDbContext db,
    IRequestHandler<GetCompany, Models.Company> companyHandler,
    IRequestHandler<GetProject, Project> projectHandler,
    IRequestHandler<GetProjectCustomerInfo, ProjectCustomerInfo> customerInfoHandler,
    IRequestHandler<GetBudgetComparer, BudgetComparer> budgetComparerHandler,
    IRequestHandler<GetChapterTree, PostnrChapterTree> chapterHandler)
    : IRequestHandler<FillOutgoingInvoiceReport, OutgoingInvoiceReport>
{
    /// <summary>
    /// request.Model is changed in place; ExcludeSimpleAdditions, WithResume and
    /// GroupByChapterLevel must be set on it before the call, because they steer which steps run.
    /// </summary>
    public async Task<OutgoingInvoiceReport> Handle(FillOutgoingInvoiceReport request, CancellationToken cancel)
    {
        var customerInfo = await customerInfoHandler.Handle(new GetProjectCustomerInfo(request.ProjectId), cancel)
            .ConfigureAwait(false);

        // SingleAsync throws when the project id matches no row, so an unknown project fails here
        // before any model field is written.
        var vatRate = await db.Project
            .Where(c => c.Id == request.ProjectId)
            .Select(c => c.DefaultVatRate)
            .SingleAsync(cancel)
            .ConfigureAwait(false);

        request.Model.Project = await projectHandler
            .Handle(new GetProject(request.ProjectId), cancel)
            .ConfigureAwait(false);

        request.Model.Company = await companyHandler.Handle(new GetCompany(), cancel).ConfigureAwait(false);

        // Every invoice mapped by this handler gets the project's default VAT rate, not a rate
        // taken from the invoice itself.
        request.Model.Invoice = MapInvoice(request.Invoice, vatRate);

        // The address comes from the first item whose addition has a non-empty invoice address;
        // the query has no ordering, so with several such additions any one may be picked, and
        // with none all four fields become null.
        if (request.Invoice.CustomerFromAddition)
        {
            var invoiceAddressInfo = await db.OutgoingInvoiceItem
                .Where(p => p.OutgoingInvoiceId == request.Invoice.Id && !string.IsNullOrEmpty(p.Budget.Addition.InvoiceAddress))
                .Select(p => new
                {
                    p.Budget.Addition.InvoiceAddress,
                    p.Budget.Addition.InvoiceCheckAddress,
                    p.Budget.Addition.CustomerContactPerson,
                    p.Budget.Addition.InvoiceCheckCustomerContactPerson,
                })
                .FirstOrDefaultAsync(cancel)
                .ConfigureAwait(false);

            request.Model.Invoice.InvoiceAddress = invoiceAddressInfo?.InvoiceAddress;
            request.Model.Invoice.InvoiceCheckAddress = invoiceAddressInfo?.InvoiceCheckAddress;
            request.Model.Invoice.InvoiceContactPersonName = invoiceAddressInfo?.CustomerContactPerson?.FullName;
            request.Model.Invoice.InvoiceCheckContactPersonName = invoiceAddressInfo?.InvoiceCheckCustomerContactPerson?.FullName;
        }
        else
        {
            request.Model.Invoice.InvoiceAddress = customerInfo.Address;
            request.Model.Invoice.InvoiceCheckAddress = customerInfo.CheckAddress;
            request.Model.Invoice.InvoiceContactPersonName = customerInfo.ContactPersonName;
            request.Model.Invoice.InvoiceCheckContactPersonName = customerInfo.CheckContactPersonName;
        }

        // The null-conditional test is false for both null and empty lists, so Model.Invoices
        // keeps whatever it already held in those cases.
        if (request.Invoices?.Count > 0)
        {
            if (request.Model.ExcludeSimpleAdditions)
            {
                request.Model.Invoices = [];
                request.Model.SimpleInvoices = [];

                // Sums PeriodPostPrice over every invoice item in the project, with one row per
                // invoice and per side of the AdditionSpec 5 split, so the amounts are recomputed
                // from the items rather than read from the invoice.
                var invoiceSums = await db.OutgoingInvoiceItem
                    .Where(p => p.OutgoingInvoice.ProjectId == request.ProjectId)
                    .GroupBy(p => new { IsSimple = (int)p.Budget.Addition.AdditionSpec == 5, p.OutgoingInvoiceId })
                    .Select(p => new
                    {
                        p.Key.OutgoingInvoiceId,
                        p.Key.IsSimple,
                        PeriodAmount = p.Sum(w => w.PeriodPostPrice),
                    })
                    .ToListAsync(cancel)
                    .ConfigureAwait(false);

                // Grouping yields at most one row per invoice id on each side of the split, so
                // neither ToDictionary call can meet a duplicate key.
                var invoiceAmounts = invoiceSums
                    .Where(p => !p.IsSimple)
                    .ToDictionary(p => p.OutgoingInvoiceId, p => p.PeriodAmount);

                var simpleAmounts = invoiceSums
                    .Where(p => p.IsSimple)
                    .ToDictionary(p => p.OutgoingInvoiceId, p => p.PeriodAmount);

                // An invoice can appear in both lists. For example, items of 100 outside spec 5
                // and 30 under spec 5 give one Invoices entry with PeriodAmount 100 and one
                // SimpleInvoices entry with 30. An invoice with no items appears in neither list.
                foreach (var invoice in request.Invoices)
                {
                    if (invoiceAmounts.TryGetValue(invoice.Id, out var amount))
                    {
                        var newInvoice = MapInvoice(invoice, vatRate);
                        newInvoice.PeriodAmount = amount;
                        request.Model.Invoices.Add(newInvoice);
                    }
                    if (simpleAmounts.TryGetValue(invoice.Id, out var simpleAmount))
                    {
                        var newInvoice = MapInvoice(invoice, vatRate);
                        newInvoice.PeriodAmount = simpleAmount;
                        request.Model.SimpleInvoices.Add(newInvoice);
                    }
                }
            }
            else
            {
                // Here PeriodAmount keeps the value stored on each invoice.
                request.Model.Invoices = request.Invoices.ConvertAll(i => MapInvoice(i, vatRate));
            }
        }

        // SingleAsync throws if the given user id has no row.
        if (request.UserId != null)
            request.Model.User = await db.User
                .Where(p => p.Id == request.UserId)
                .Select(p => new User { FullName = p.FullName, ContactInfo = p.ContactInfo })
                .SingleAsync(cancel)
                .ConfigureAwait(false);

        // Returns with only the header data filled: items, BudgetSum, sorting and chapter grouping
        // are all left untouched.
        if (request.SkipItems)
            return request.Model;

        var comparer = await budgetComparerHandler.Handle(new GetBudgetComparer(request.ProjectId), cancel)
            .ConfigureAwait(false);

        IQueryable<Domain.Entities.OutgoingInvoiceItem> itemsQuery = db.OutgoingInvoiceItem;
        // A non-empty OutgoingInvoiceIds overrides the single invoice, so items from several
        // invoices can land in one list; otherwise only request.Invoice's items are read.
        itemsQuery = request.OutgoingInvoiceIds != null && request.OutgoingInvoiceIds.Length > 0
            ? itemsQuery.Where(p => request.OutgoingInvoiceIds.Contains(p.OutgoingInvoiceId))
            : itemsQuery.Where(p => p.OutgoingInvoiceId == request.Invoice.Id);

        if (request.OnlyIsPrinted)
            itemsQuery = itemsQuery.Where(p => p.IsPrinted);

        if (request.OnlyWithNotes)
            itemsQuery = itemsQuery.Where(p => !string.IsNullOrEmpty(p.Notes));

        // DescriptionRtf, the addition fields and the invoice fields are read only when their
        // request flags are set; otherwise they stay 0 or null.
        request.Model.Items = await itemsQuery.Select(p => new OutgoingInvoiceItem
            {
                OutgoingInvoiceId = p.OutgoingInvoiceId,
                PostNr = p.PostNr,
                UnitName = p.UnitName,
                Notes = p.Notes,
                BudgetDescription = p.BudgetDescription,
                OriginalQuantity = p.OriginalQuantity,
                OriginalUnitPrice = p.OriginalUnitPrice,
                OriginalPostPrice = p.OriginalPostPrice,
                OriginalVatRate = p.OriginalVatRate,
                PeriodQuantity = p.PeriodQuantity,
                PeriodPostPrice = p.PeriodPostPrice,
                PreviousQuantity = p.PreviousQuantity,
                PreviousPostPrice = p.PreviousPostPrice,
                TotalQuantity = p.TotalQuantity,
                TotalPostPrice = p.TotalPostPrice,
                TotalPercent = p.TotalPercent,
                Budget = new Models.Budget
                {
                    DescriptionRtf = request.DescriptionRtf
                        ? p.Budget.DescriptionText.Rtf
                        : null,

                    AdditionId = p.Budget.AdditionId,
                    PostnrChapterId = p.Budget.PostnrChapterId,
                    PostNr = p.Budget.PostNr,
                    ChapterPath = p.Budget.ChapterPath,
                    SequenceNr1 = p.Budget.SequenceNr1,
                    SequenceNr2 = p.Budget.SequenceNr2,

                    PostPrice = p.Budget.PostPrice,

                    IsAlternative = p.Budget.IsAlternative,
                    IsOptional = p.Budget.IsOptional,
                    ExpiredRevNr = p.Budget.ExpiredRevNr,
                },
                AdditionType = request.AdditionData ? p.Budget.Addition.AdditionType : 0,
                AdditionNumber = request.AdditionData ? p.Budget.Addition.Number : null,
                AdditionName = request.AdditionData ? p.Budget.Addition.Name : null,

                InvoiceNr = request.InvoiceData ? p.OutgoingInvoice.InvoiceNr : null,
                InvoiceSequenceNr = request.InvoiceData ? p.OutgoingInvoice.SequenceNr : null,
                InvoiceDate = request.InvoiceData ? p.OutgoingInvoice.InvoiceDate : null,
            })
            .ToListAsync(cancel)
            .ConfigureAwait(false);

        // Computed before the quantity filter below, so items removed there still count. Only base
        // budget posts count: those with no addition that are not optional, not alternative and
        // not expired.
        if (request.Model.WithResume)
            request.Model.BudgetSum = request.Model.Items.Where(p =>
                !p.Budget.IsOptional && !p.Budget.IsAlternative &&
                p.Budget.ExpiredRevNr == null && p.Budget.AdditionId == null
            ).Sum(p => p.Budget.PostPrice);

        // Keeps an item if any of its total, previous or period quantities is non-zero.
        if (request.OnlyWithQuantities)
            request.Model.Items.RemoveAll(p => p.TotalQuantity == 0 && p.PreviousQuantity == 0 && p.PeriodQuantity == 0);

        // The comparer comes from the project; OrderBy is a stable sort, so items the comparer
        // calls equal keep the order the query returned.
        request.Model.Items = request.Model.Items.OrderBy(p => p.Budget, comparer).ToList();

        // Runs only when a chapter level is set.
        if (request.Model.GroupByChapterLevel is int chapterLevel)
        {
            var budgetChapters =
                request.Model.Items
                    .Where(p => p.Budget != null)
                    .Select(p => p.Budget)
                    .ToArray();

            // The null AdditionId key collects the base budget posts. Each addition group loads
            // its own chapter tree, which means one tree request per distinct addition.
            foreach (var chaptersByAddition in budgetChapters.GroupBy(p => p.AdditionId))
            {
                var tree = await chapterHandler.Handle(new GetChapterTree(request.ProjectId, chaptersByAddition.Key), cancel)
                    .ConfigureAwait(false);

                // Passes the group's budgets as IBudgetChapter so the tree can apply chapter
                // grouping at the requested level to them.
                tree.BuildChapterByLevel(chaptersByAddition.ToList<IBudgetChapter>(), chapterLevel);
            }
        }

        return request.Model;

        // Copies the header amounts and notes from the invoice and adds the VAT rate it is given.
        // In the split branch PeriodAmount is then overwritten with the recomputed sum.
        OutgoingInvoice MapInvoice(IReadonlyOutgoingInvoice invoice, decimal vatRate)
        {
            return new()
            {
                InvoiceNr = invoice.InvoiceNr,
                OutgoingInvoiceType = invoice.OutgoingInvoiceType,
                InvoiceDate = invoice.InvoiceDate,
                SequenceNr = invoice.SequenceNr,

                GeneralNotes = invoice.GeneralNotes,
                InvoiceNotes = invoice.InvoiceNotes,

                TotalAmount = invoice.TotalAmount,
                PreviousAmount = invoice.PreviousAmount,
                PeriodAmount = invoice.PeriodAmount,

                DepositAmount = invoice.DepositAmount,
                DepositPreviousAmount = invoice.DepositPreviousAmount,
                DepositPeriodAmount = invoice.DepositPeriodAmount,

                PrepaymentAmount = invoice.PrepaymentAmount,
                PrepaymentPeriodAmount = invoice.PrepaymentPeriodAmount,
                PrepaymentTotalAmount = invoice.PrepaymentTotalAmount,

                BudgetPostPrice = invoice.BudgetPostPrice,

                DepositPeriodPercent = invoice.DepositPeriodPercent,
                MaxDepositPercent = invoice.MaxDepositPercent,

                VatRate = vatRate,
            };
        }
    }
}
