/*
 * Imports a batch of items into the budget posts of one project and addition. It loads the
 * project, the chapter tree, the post-number schema and the existing budget posts with their
 * calculations. Items are handled in chapter-code and sequence order: each finds or creates its
 * chapter and its budget post, takes its quantity and unit, and a nonzero unit price also sets
 * costs and one direct-cost calculation. The tree is then sorted, chapter paths are set and
 * chapter types are assigned by level. Chapters and posts are tracked and saved, and the schema
 * sync with budget and chapter checks runs after the save.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.Budget.Command;

using Misazo.MeldeVan.Domain.Entities;

public class ImportBudgetAmaHandler: IRequestHandler<ImportBudgetAma>
{
  private readonly IApplicationDbContext db;
  private readonly IRequestHandler<GetChapterTree, PostnrChapterTree> getChapterTreeHandler;
  private readonly IRequestHandler<Query.GetPostNrSchema, PostNrSchema> getPostNrSchema;
  private readonly IRequestHandler<SyncPostNrSchema, bool> syncPostNrSchema;

  public ImportBudgetAmaHandler(IApplicationDbContext db, IRequestHandler<GetChapterTree, PostnrChapterTree> getChapterTreeHandler, IRequestHandler<Query.GetPostNrSchema, PostNrSchema> getPostNrSchema, IRequestHandler<SyncPostNrSchema, bool> syncPostNrSchema)
  {
    this.db=db;
    this.getChapterTreeHandler=getChapterTreeHandler;
    this.getPostNrSchema=getPostNrSchema;
    this.syncPostNrSchema=syncPostNrSchema;
  }

  public async Task Handle(ImportBudgetAma request, CancellationToken cancel)
  {
    var types = Domain.Enums.PostnrType.User.GetCustomTypes();
    var resourceName = new Resource {Id=Resource.DirectCostId}.NativeName;
    var project = await this.db.Project.SingleAsync(c => c.Id==request.ProjectId, cancel).ConfigureAwait(false);
    var tree = await this.getChapterTreeHandler.Handle(new GetChapterTree(project.Id, request.AdditionId), cancel).ConfigureAwait(false);
    var schema = await this.getPostNrSchema.Handle(new Query.GetPostNrSchema(project.Id, request.AdditionId), cancel).ConfigureAwait(false);
    var budgets = await this.db.Budget
      .Where(p => p.ProjectId==project.Id && p.AdditionId==request.AdditionId)
      .Include(p => p.Calculation)
      .ToListAsync(cancel).ConfigureAwait(false);

    var calc = new BudgetCalculator(project);
    // Maps codes of chapters without a '.' to their ids so that new chapters can find a parent;
    // because items are sorted by chapter code, a code is usually seen before the longer codes
    // that extend it.
    var r = new Dictionary<string, Guid?>();
    foreach (var item in request.ImportItems.OrderBy(p => p.ChapterCode).ThenBy(p => p.SequenceNr1))
    {
      var chap = tree.Nodes.Values.FirstOrDefault(p => p.Code==item.ChapterCode);
      if (chap==null)
      {
        chap = new PostnrChapter
        {
          Id=Guid.CreateVersion7(),
          Code=item.ChapterCode,
          Name=item.ChapterName,
          AdditionId=request.AdditionId,
          ProjectId=project.Id,
        };
        // Picks the longest known code that is a strict prefix of the new code: with "1" and "12"
        // known, "12.3" gets the id of "12"; with no match the parent id is null.
        var parentId = r.Where(p => chap.Code!=p.Key && chap.Code.StartsWith(p.Key))
          .OrderByDescending(p => p.Key.Length)
          .Select(p => p.Value)
          .FirstOrDefault();
        tree.AddChild(chap, parentId);
      }
      if (!chap.Code.Contains('.'))
      {
        // TryAdd keeps the first id when a code repeats.
        r.TryAdd(chap.Code, chap.Id);
      }
      // Existing posts are matched by post number only, so a re-import updates them instead of
      // adding duplicates.
      var bd = budgets.FirstOrDefault(p => p.PostNr==item.PostNr);
      if (bd==null)
      {
        bd = new Misazo.MeldeVan.Domain.Entities.Budget
        {
          Id=Guid.CreateVersion7(),
          ProjectId=project.Id,
          AdditionId=request.AdditionId,
          PostNr=item.PostNr,
          PostnrChapterId=chap.Id,
          DescriptionText=new Text
          {
            Id=Guid.CreateVersion7(),
            Plain=item.Description,
            Rtf=item.DescriptionRtf,
          },
          VatRate=project.DefaultVatRate,
          CanBePriced=true,
        };

        // A sequence number of zero or less is left unset.
        if (item.SequenceNr1> 0)
        {
          bd.SequenceNr1=item.SequenceNr1.ToString();
        }
        bd.PostId=bd.Id.ToString();
        bd.DescriptionTextId=bd.DescriptionText.Id;
        budgets.Add(bd);
      }

      // A missing quantity becomes 0, and the prognosed quantity follows it.
      bd.Quantity=item.Quantity??0m;
      bd.PrognosedQuantity=bd.Quantity;
      bd.UnitName=item.UnitName;

      // A null or zero price leaves the prices, costs and calculation of the post as they were.
      if (item.UnitPrice!=null && item.UnitPrice!=0m && bd.CanBePriced)
      {
        bd.UnitPrice=bd.UnitCost=(decimal)item.UnitPrice;
        // Example: quantity 3 at unit price 250 gives a post price and post cost of 750.
        bd.PostPrice=bd.PostCost=bd.Quantity*bd.UnitPrice;

        var calculation = bd.Calculation.FirstOrDefault(p => p.ResourceId==Resource.DirectCostId);
        if (calculation==null)
        {
          calculation = new Calculation
          {
            Id=Guid.CreateVersion7(),
            BudgetId=bd.Id,
            ResourceId=Resource.DirectCostId,
            ResourceName=resourceName,
            UnitName=Domain.Custom.Unit.KrName,
            ResourceSelfCost=1m,
            MarkupPercent=bd.MarkupPercent,
            VatRate=project.DefaultVatRate,
          };
          bd.Calculation.Add(calculation);
        }
        // With quantity 0 the post cost is 0, so the unit cost is used instead: quantity 0 at 250
        // gives 250.
        calculation.ResourceQuantity=bd.Quantity==0m? bd.UnitCost : bd.PostCost;
        calculation.Formula=bd.UnitCost.ToString(System.Globalization.CultureInfo.InvariantCulture);
        // Invariant culture keeps '.' as the decimal sign; a unit cost of 250 gives "0.004".
        calculation.Formula2=bd.UnitCost==0 ? "0" : (1m/bd.UnitCost).ToString(System.Globalization.CultureInfo.InvariantCulture);
        calculation.UnitQuantity=bd.UnitCost;
        calculation.PostCost=bd.PostCost;

        calc.QuantityModified(bd);
      }
    }

    //Add budget postnr chapter types (for now)
    tree.Sort(schema, 0);
    tree.SetChapterPath(budgets);
    var tmp = tree.GetAllChapters();
    foreach (var ch in tmp)
    {
      // Chapter types are indexed by level minus one, so a level 1 chapter takes the first type;
      // levels must lie between 1 and the number of types.
      ch.PostnrType=types[ch.Level-1];
    }
    this.db.Track(tmp);
    this.db.TrackGraph(budgets);
    await this.db.SaveChangesAsync(cancel).ConfigureAwait(false);

    await this.syncPostNrSchema.Handle(new SyncPostNrSchema(project.Id, request.AdditionId){CheckBudget=true, CheckChapters=true}, cancel).ConfigureAwait(false);
  }
}
