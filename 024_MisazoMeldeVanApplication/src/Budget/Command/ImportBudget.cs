/*
 * Converts the valid, not-yet-imported items of a budget import into new Budget rows. It first
 * finds the deepest dotted PostNr and, if the project's PostNr schema has fewer active levels,
 * widens the schema. Each row gets texts, equal price and cost figures and, when priced, one
 * direct-cost Calculation, all saved in one SaveChangesAsync.
 */
namespace Misazo.MeldeVan.Application.Budget.Command;

using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Abstractions.Xml;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Services;
using Misazo.MeldeVan.Domain.Extensions;

public record ImportBudget(Guid ProjectId, Guid? AdditionId, IList<BudgetImportItem> ImportItems) : IRequest;

public class ImportBudgetHandler : IRequestHandler<ImportBudget>
{
    private readonly IApplicationDbContext db;
    private readonly ITextConverter textConverter;
    private readonly IRequestHandler<GetPostNrSchema, PostNrSchema> getPostNrSchema;

    public ImportBudgetHandler(
        IApplicationDbContext db,
        ITextConverter textConverter,
        IRequestHandler<GetPostNrSchema, PostNrSchema> getPostNrSchema)
    {
        this.db = db;
        this.textConverter = textConverter;
        this.getPostNrSchema = getPostNrSchema;
    }

    public async Task Handle(ImportBudget request, CancellationToken cancel)
    {
        List<Budget> newEntities = [];

        // SingleAsync throws if the project is missing, before anything is tracked.
        var project = await this.db.Project.SingleAsync(c => c.Id == request.ProjectId, cancel).ConfigureAwait(false);
        // Existing is set below once an item is converted.
        var newBudgets = request.ImportItems.Where(c => c.Valid && !c.Existing).ToArray();

        var directCostName = new Resource { Id = Resource.DirectCostId }.NativeName;

        var calculator = new BudgetCalculator(project: project);
        var postNrSchema = await this.getPostNrSchema.Handle(new(request.ProjectId, request.AdditionId), cancel).ConfigureAwait(false);

        // Counts dot-separated segments over all items, e.g. "2.1.3" gives 3; the result is 0 when
        // no item has a PostNr.
        var maxlevel = request.ImportItems
            .Where(c => !string.IsNullOrEmpty(c.PostNr))
            .Select(c => c.PostNr.Split('.').Length)
            .DefaultIfEmpty()
            .Max();

        // Example: two active levels and depth 4 activate SequenceNr1 and sync chapter levels to
        // 3, or to 2 if SequenceNr2 is active.
        if (postNrSchema.ActiveLevels.Length < maxlevel)
        {
            postNrSchema.SequenceNr1.IsActive = true;
            maxlevel--;

            if (postNrSchema.SequenceNr2.IsActive)
            {
                maxlevel--;
            }

            postNrSchema.SyncChapterLevels(maxlevel);
            postNrSchema.SaveToJson();

            // Only tracked here; the final SaveChangesAsync persists the schema with the budgets.
            this.db.Track(postNrSchema);
        }

        // Lazy query over new items no deeper than the final maxlevel.
        var postNrsWithNumericalResource = newBudgets
            .Where(c => !string.IsNullOrEmpty(c.PostNr) && !(c.PostNr.Split('.').Length > maxlevel))
            .Select(p => p.PostNr)
            .Distinct();

        foreach (var item in newBudgets)
        {
            // Missing quantity and price become 0 and a blank unit name becomes null; with no
            // quantity, CanBePriced is false whenever the PostNr is in the set above, and it is
            // true for every row that has a quantity.
            var entity = new Budget
            {
                Id = Guid.CreateVersion7(),
                ProjectId = project.Id,
                AdditionId = request.AdditionId,
                PostNr = item.PostNr,
                Quantity = item.Quantity ?? 0,
                UnitName = string.IsNullOrWhiteSpace(item.UnitName) ? null : item.UnitName,
                DescriptionText = new Text { Id = Guid.CreateVersion7(), Plain = item.Description, Rtf = textConverter.PlainToRtf(item.Description) },
                ExternalNoteText = new Text { Id = Guid.CreateVersion7(), Plain = item.ExternalNotes, Rtf = textConverter.PlainToRtf(item.ExternalNotes) },
                Notes = item.InternalNotes,
                VatRate = project.DefaultVatRate,
                CanBePriced = item.Quantity == null ? !postNrsWithNumericalResource.Contains(item.PostNr) : true, // Blokker med postnr som er lik brukes som bli satt til IKKE nummeriske ressurser skal sette underpostene til IKKE kalkulert
                UnitPrice = item.UnitPrice ?? 0,
            };
            entity.AddJsonProperties(item.DynamicProperties);

            // UnitPrice 250 and Quantity 4 give PostPrice and PostCost 1000.
            entity.PrognosedQuantity = entity.Quantity;
            entity.PostPrice = entity.UnitPrice * entity.Quantity;
            entity.PostCost = entity.PostPrice;
            entity.UnitCost = entity.UnitPrice;

            // Zero-priced or unpriceable rows get no Calculation.
            if (entity.UnitPrice != 0 && entity.CanBePriced)
            {
                // ResourceQuantity uses UnitCost when Quantity is 0; invariant culture makes
                // UnitCost 250 give Formula "250" and Formula2 "0.004" on any locale.
                entity.Calculation.Add(new Calculation
                {
                    Id = Guid.CreateVersion7(),
                    BudgetId = entity.Id,
                    ResourceId = Resource.DirectCostId,
                    ResourceName = directCostName,
                    UnitName = Domain.Custom.Unit.KrName,
                    ResourceSelfCost = 1,
                    ResourceQuantity = entity.Quantity == 0 ? entity.UnitCost : entity.PostCost,
                    Formula = entity.UnitCost.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    Formula2 = entity.UnitCost != 0 ? (1 / entity.UnitCost).ToString(System.Globalization.CultureInfo.InvariantCulture) : "0",
                    UnitQuantity = entity.UnitCost,
                    PostCost = entity.PostCost,
                    MarkupPercent = entity.MarkupPercent,
                    VatRate = project.DefaultVatRate,
                });

                // The project's calculator is informed after the calculation row is attached.
                calculator.CalculationsAdded(entity);
            }

            // When nothing has set PostId, the row's own Guid string is used.
            if (string.IsNullOrEmpty(entity.PostId))
            {
                entity.PostId = entity.Id.ToString();
            }

            // Foreign keys are copied from the navigation texts' generated Ids.
            entity.DescriptionTextId = entity.DescriptionText.Id;
            entity.ExternalNoteTextId = entity.ExternalNoteText.Id;

            newEntities.Add(entity);
            // Flags the caller's item so a repeated import of the same list skips it.
            item.Existing = true;
        }
        var texts = newEntities.SelectMany(c => new[] { c.DescriptionText, c.ExternalNoteText }).ToArray();
        var calculations = newEntities.SelectMany(c => c.Calculation).ToArray();

        this.db.Track(texts);
        this.db.Track([.. newEntities]);
        this.db.Track(calculations);

        await this.db.SaveChangesAsync(cancel).ConfigureAwait(false);
    }
}
