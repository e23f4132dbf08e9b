using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.Tender.Command;

using Misazo.MeldeVan.Domain.Entities;
using Resources = Misazo.MeldeVan.Domain.Properties.Resources;

public partial class AcceptSubcontractorProposalHandler
{
    /// <summary>
    /// Each post offered at a nonzero unit cost gets a calculation of a new project resource of the
    /// subcontractor, at the offer's unit cost per post unit and the dialog's markup (with the risk posts' share
    /// as its loss when risks are included), linked to the tender and the offer, which is what
    /// CancelSubcontractorProposal takes out again. A post that kept a calculation of the tender is left as it is.
    /// </summary>
    private async Task AddPostCalculationsAsync(AcceptSubcontractorProposal request, Subcontractor subcontractor, Customer customer, BudgetCalculator calculator, CancellationToken cancel)
    {
        var tender = subcontractor.Tender;
        var keptBudgetIds = await _db.TenderCalculationRelation.Where(p => p.TenderId == tender.Id).Select(p => p.Calculation.BudgetId).ToListAsync(cancel).ConfigureAwait(false);
        var offers = tender.TenderBudget.Where(p => p.Budget != null && !keptBudgetIds.Contains(p.Budget.Id))
            .Select(p => p.Offer.FirstOrDefault(o => o.UnitCost != decimal.Zero)).Where(p => p != null).ToList();
        if (offers.Count == 0)
        {
            return;
        }

        // Subcontractors' resources share a group made from price requests, kept out of the resource bank.
        var group = await _db.ResourceGroup.FirstOrDefaultAsync(p => p.IsFromPriceRequest, cancel).ConfigureAwait(false)
            ?? new ResourceGroup { Id = Guid.CreateVersion7(), Name = Resources.ResourceGroup_FromTender, ResourceType = ResourceType.Contractor, IsFromPriceRequest = true, IsActive = true };
        _db.Track(group);
        foreach (var offer in offers)
        {
            var tenderBudget = offer.TenderBudget;
            var budget = tenderBudget.Budget;
            var resource = new Resource
            {
                Id = Guid.CreateVersion7(), ProjectId = tender.ProjectId, CustomerId = subcontractor.CustomerId, ResourceGroupId = group.Id, ResourceType = ResourceType.Contractor,
                Name = ResourceName(customer, tenderBudget.PostNr), ShortName = ShortName(customer, tenderBudget.DescriptionText?.Plain),
                UnitName = tenderBudget.RequestedUnitName, UnitCost = offer.UnitCost, IsActive = true
            };
            var calculation = new Calculation
            {
                Id = Guid.CreateVersion7(), BudgetId = budget.Id, Budget = budget, ResourceId = resource.Id, ResourceName = resource.Name, ResourceShortName = resource.ShortName,
                ResourceSelfCost = resource.UnitCost, UnitName = resource.UnitName, VatRate = budget.VatRate, Formula = "1",
                MarkupPercent = request.MarkupPercent, OriginalMarkupPercent = request.MarkupPercent, LossPercent = request.IncludeRisks ? tender.Project.SubcontractorRisk ?? 0 : 0
            };
            budget.Calculation.Add(calculation);
            calculator.CalculationsAdded(budget);

            tenderBudget.SubcontractorId = subcontractor.Id;
            tenderBudget.OfferRevisionId = offer.OfferRevisionId;
            _db.Track(resource);
            _db.Track(tenderBudget);
            _db.Track(new TenderCalculationRelation { Id = Guid.CreateVersion7(), TenderId = tender.Id, CalculationId = calculation.Id, OfferId = offer.Id });
        }
    }
}
