/*
 * Swaps the sequence numbers of two budget posts and recomputes both post numbers, then saves. The
 * swap happens only when both posts are present, can be priced and are not processes; otherwise
 * the request does nothing. The Swedish market uses one post-number routine and every other market
 * uses the other, both from the base class.
 */
using MediatR;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Entities;
using ABD=Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Budget.Command;

public record InterchangePostNr(Misazo.MeldeVan.Domain.Entities.Budget? Origin, Misazo.MeldeVan.Domain.Entities.Budget? Neighbor): IRequest;

public class InterchangePostNrHandler: BudgetBase, IRequestHandler<InterchangePostNr>
{
  private readonly ABD.IApplicationDbContext db;
  private readonly IProduct product;
  private readonly IRequestHandler<GetChapterTree, Domain.Custom.PostnrChapterTree> getChapterTreeHandler;

  public InterchangePostNrHandler(ABD.IApplicationDbContext db, IProduct product, IRequestHandler<GetChapterTree, Domain.Custom.PostnrChapterTree> getGetChapterTreeHandler)
  {
    this.db=db;
    this.product=product;
    this.getChapterTreeHandler=getGetChapterTreeHandler;
  }

  public async Task Handle(InterchangePostNr request, CancellationToken cancel)
  {
    if (request.Origin?.CanBePriced==true && request.Neighbor?.CanBePriced==true && !request.Origin.IsProcess && !request.Neighbor.IsProcess)
    {
      // The neighbour's two sequence numbers are held here before they are overwritten, so both
      // posts end up with the other's values.
      var sequenceNr1 = request.Neighbor.SequenceNr1;
      var sequenceNr2 = request.Neighbor.SequenceNr2;
      request.Neighbor.SequenceNr1=request.Origin.SequenceNr1;
      request.Neighbor.SequenceNr2=request.Origin.SequenceNr2;
      request.Origin.SequenceNr1=sequenceNr1;
      request.Origin.SequenceNr2=sequenceNr2;
      // The chapter tree is loaded from the origin's project and addition and is used for both
      // posts.
      var tree = await this.getChapterTreeHandler.Handle(new GetChapterTree(request.Origin.ProjectId, request.Origin.AdditionId), cancel).ConfigureAwait(false);
      if (this.product.Market==Domain.Enums.ProductMarket.Sweden)
      {
        CalculatePostNrSwe(request.Origin, tree);
        CalculatePostNrSwe(request.Neighbor, tree);
      }
      else
      {
        CalculatePostNr(request.Origin, tree);
        CalculatePostNr(request.Neighbor, tree);
      }
      this.db.Track(request.Origin);
      this.db.Track(request.Neighbor);

      await this.db.SaveChangesAsync(cancel).ConfigureAwait(false);
    }
  }
}
