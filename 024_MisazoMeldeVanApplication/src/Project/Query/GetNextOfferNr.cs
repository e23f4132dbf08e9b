/*
 * Proposes the next offer number by loading every non-empty offer number, taking the largest one
 * that parses as a decimal and adding one.
 */
using System.Globalization;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Project.Query;
public record GetNextOfferNr() : IRequest<string>;
public class GetNextOfferNrHandler : IRequestHandler<GetNextOfferNr, string> {
  private IApplicationDbContext db;

  public GetNextOfferNrHandler(IApplicationDbContext db) {
    this.db = db;
  }

  public async Task<string> Handle(GetNextOfferNr request, CancellationToken cancel) {
    var list = await db.Project.Where(c => !string.IsNullOrEmpty(c.OfferNumber)).Select(c => c.OfferNumber!).ToListAsync(cancel).ConfigureAwait(false);
    decimal max = 0;
    foreach(string number in list) {
      decimal num;
      if(decimal.TryParse(number, out num) && num > max) {
        max = num;
      }
    }
    // With stored offer numbers 1005, 1012 and A-7, the unparseable one is skipped, max is 1012
    // and the result is "1013"; with none parseable it is "1".
    max++;
    return max.ToString(CultureInfo.InvariantCulture);
  }
}
