/*
 * Builds a tender report for a project by gathering the project and company from other request
 * handlers, then copying the tender and its budget lines into report items ordered by Nr. Request
 * flags then decide what gets attached to the report: offers, the worker's contact details, the
 * customer and contact person, and winning offered prices. All steps mutate one report object in
 * sequence, so their order matters. Items are filtered before offers are linked to them, and the
 * final sort and renumbering run last, after every filter.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Application.Reports.Models;
using Offer = Misazo.MeldeVan.Application.Reports.Models.Offer;

namespace Misazo.MeldeVan.Application.Reports.Query;

using Project = Misazo.MeldeVan.Application.Reports.Models.Project;

public class GetTenderReportHandler(IApplicationDbContext db, IRequestHandler<GetCompany, Company> getCompany, IRequestHandler<GetProject, Project> getProject, 
    IRequestHandler<Budget.Query.GetBudgetComparer, BudgetComparer> budgetComparerHandler, ICustomerList customerList) : IRequestHandler<GetTenderReport, TenderReport>
{
    private IApplicationDbContext db = db;

    private IRequestHandler<GetCompany, Company> getCompany = getCompany;

    private IRequestHandler<GetProject, Project> getProject = getProject;

    private IRequestHandler<Budget.Query.GetBudgetComparer, BudgetComparer> budgetComparerHandler = budgetComparerHandler;

    private ICustomerList customerList = customerList;

    public async Task<TenderReport> Handle(GetTenderReport request, CancellationToken cancel)
    {
        var project = await getProject.Handle(new GetProject(request.ProjectId, false), cancel).ConfigureAwait(false);
        // A budget line counts as a post when it has a Budget. For lines without one, the
        // budget-derived fields stay null, and IsAlternative and IsOptional fall back to false.
        var tenderReport = new TenderReport
        {
            Project = project,
            Company = await getCompany.Handle(new GetCompany(), cancel).ConfigureAwait(false),
            SubcontractorOrderNr = request.Subcontractor?.OrderNr,
            Tender = new Reports.Models.Tender
            {
                TenderType = request.Tender.TenderType,
                DeliveryAddress = request.Tender.DeliveryAddress,
                DeliveryDeadline = request.Tender.DeliveryDeadline,
                Name = request.Tender.Name,
                SequenceNr = request.Tender.SequenceNr,
                OfferDeadline = request.Tender.OfferDeadline,
                Zip = request.Tender.Zip,
                Place = request.Tender.Place,
                DescriptionRtf = request.Tender.DescriptionText.Rtf,
                AdditionName = request.Tender.Addition?.Fullname
            },
            Items = request.Tender.TenderBudget.OrderBy(p => p.Nr).Select(p => new TenderItem
            {
                Id = p.Id,
                Nr = p.Nr,
                RequestedQuantity = p.RequestedQuantity,
                RequestedUnitName = p.RequestedUnitName,
                PostNr = p.PostNr,
                WorkCode = p.WorkCode,
                IsPost = p.Budget != null,
                ChapterPath = p.Budget?.ChapterPath,
                AdditionId = p.Budget?.AdditionId,
                SequenceNr1 = p.Budget?.SequenceNr1,
                SequenceNr2 = p.Budget?.SequenceNr2,
                IsAlternative = p.Budget?.IsAlternative ?? false,
                IsOptional = p.Budget?.IsOptional ?? false,
                PriceInfoQuantities = p.Budget?.PriceInfoQuantities,
                DescriptionRtf = p.DescriptionText.Rtf,
                DescriptionPlain = p.DescriptionText.Plain
            }).ToList()
        };

        if (request.Offers)
        {
            // Maps each offer revision id to its revision number, for suffixing customer names
            // below. ToDictionary throws if two subcontractors share a revision id.
            var latestRevisions = request.Tender.Subcontractor.SelectMany(p => p.OfferRevision).ToDictionary(p => p.Id, p => p.Nr);
            // The query stays deferred until ToListAsync, so the optional revision filter below is
            // added to the same database query.
            IQueryable<Domain.Entities.Offer> source = db.Offer.Where(p => p.Subcontractor.TenderId == request.Tender.Id && p.OfferRevision.IsActive);
            // With revision keys, both the offers and the report items are narrowed to budget
            // lines flagged Compare. Removing items here means the Item lookup below can match
            // only compared lines.
            if (request.RevisionKeys != null && request.RevisionKeys.Length != 0)
            {
                var keys = request.Tender.TenderBudget.Where(p => p.Compare).Select(p => p.Id).ToArray();
                source = source.Where(p => request.RevisionKeys.Contains(p.OfferRevisionId) && keys.Contains(p.TenderBudgetId));
                tenderReport.Items.RemoveAll(p => !keys.Contains(p.Id));
            }
            tenderReport.Offers = await source.Select(p => new Offer
            {
                RevisionId = p.OfferRevisionId,
                CustomerName = p.Subcontractor.Customer.Name,
                Winner = p.OfferRevision.IsWinner,
                UnitCost = p.UnitCost,
                PostCost = p.PostCost,
                TenderItemId = p.TenderBudgetId
            }).ToListAsync(cancel)
                .ConfigureAwait(continueOnCapturedContext: false);
            // A customer name X on revision number 2 becomes "X - 2". Each offer is then linked to
            // its report item through TenderItemId.
            foreach (var item in tenderReport.Offers)
            {
                if (latestRevisions.TryGetValue(item.RevisionId, out var value))
                {
                    item.CustomerName += $" - {value}";
                }
                item.Item = tenderReport.Items.FirstOrDefault(p => p.Id == item.TenderItemId);
            }
            // For every item that no offer refers to, adds a placeholder offer with no revision or
            // costs, so the item still appears in the offer layout.
            if (request.EmptyOffers)
            {
                Guid[] keys = tenderReport.Offers.Select((Offer p) => p.Item.Id).Distinct().ToArray();
                foreach (TenderItem emptyItem in tenderReport.Items.Where((TenderItem p) => !keys.Contains(p.Id)))
                {
                    tenderReport.Offers.Add(new Offer
                    {
                        Item = emptyItem
                    });
                }
            }
        }
        else if (request.Tender.WorkerId != null)
        {
            // This branch runs only when offers are not requested. SingleAsync throws if no worker
            // with that id exists.
            var worker = await db.Worker.SingleAsync(p => p.Id == request.Tender.WorkerId.Value, cancel).ConfigureAwait(continueOnCapturedContext: false);
            tenderReport.Tender.WorkerEmail = worker.Email;
            tenderReport.Tender.WorkerPhone = worker.Phone;
            tenderReport.Tender.WorkerName = worker.FullName;
        }

        if (request.Subcontractor?.CustomerId != null)
        {
            // The customer comes from the in-memory customer list, not the database. If no match
            // is found, Customer is left unset.
            var customer = customerList.BindingList.FirstOrDefault(p => p.Id == request.Subcontractor.CustomerId);
            if (customer != null)
            {
                tenderReport.Customer = new Reports.Models.Customer
                {
                    Address = customer.Address,
                    Name = customer.Name,
                    Zip = customer.Zip,
                    Place = customer.Place
                };
            }
        }

        if (request.IncludePerson && request.Subcontractor?.CustomerContactPersonId != null)
        {
            // If the contact person is not in the list, the null-conditional operator leaves the
            // name null.
            tenderReport.CustomerPersonName = customerList.PersonBindingList.FirstOrDefault(p => p.Id == request.Subcontractor.CustomerContactPersonId)?.FullName;
        }

        // Loads this subcontractor's offers that are on a winning revision and have a nonzero post
        // cost. Their costs are copied onto the matching items, and then items whose OfferPostCost
        // equals zero are removed.
        if (request.OnlyOffered && request.Subcontractor != null)
        {
            var results = await db.Offer
                .Where(p => p.SubcontractorId == request.Subcontractor.Id && p.PostCost != decimal.Zero && p.OfferRevision.IsWinner)
                .Select(p => new { p.UnitCost, p.PostCost, p.TenderBudgetId })
                .ToListAsync(cancel)
                .ConfigureAwait(continueOnCapturedContext: false);
            foreach (var g in results)
            {
                // Offers whose budget line is not among the report items are ignored.
                var tenderItem = tenderReport.Items.FirstOrDefault(p => p.Id == g.TenderBudgetId);
                if (tenderItem != null)
                {
                    tenderItem.OfferUnitCost = g.UnitCost;
                    tenderItem.OfferPostCost = g.PostCost;
                }
            }
            tenderReport.Items.RemoveAll((TenderItem p) => p.OfferPostCost == decimal.Zero);
        }

        if (!request.CurrentOrder)
        {
            // Unless the current order is kept, items are re-sorted with the project's budget
            // comparer. Nr is then overwritten with the position, so three sorted items become Nr
            // 0, 1 and 2.
            BudgetComparer budgetComparer = await budgetComparerHandler.Handle(new Budget.Query.GetBudgetComparer(request.ProjectId), cancel).ConfigureAwait(continueOnCapturedContext: false);
            tenderReport.Items.Sort(new Comparer(budgetComparer));
            for (int i = 0; i < tenderReport.Items.Count; i++)
            {
                tenderReport.Items[i].Nr = i;
            }
        }

        return tenderReport;
    }

    /// <summary>
    /// Orders report items as follows: nulls come last, then items without a budget come before
    /// posts. Non-post items are ordered by PostNr, and two posts are ordered by the project's
    /// BudgetComparer.
    /// </summary>
    private class Comparer(BudgetComparer comparer) : IComparer<TenderItem>
    {
        private BudgetComparer comparer = comparer;

        public int Compare(TenderItem c1, TenderItem c2)
        {
            // A non-null item sorts before null, and two nulls compare equal.
            if (c1 != null && c2 == null)
            {
                return -1;
            }
            if (c1 == null && c2 == null)
            {
                return 0;
            }
            if (c1 == null)
            {
                return 1;
            }
            // When c1 is not a post and c2 is, the result is -1, so c1 comes first. When neither
            // is a post, their PostNr values decide.
            if (!c1.IsPost)
            {
                return c2.IsPost ? -1 : PostnrComparer.Compare(c1.PostNr, c2.PostNr);
            }
            // A post compared against a non-post returns 1, keeping posts after non-post lines.
            return c2.IsPost ? comparer.Compare(c1, c2) : 1;
        }
    }
}
