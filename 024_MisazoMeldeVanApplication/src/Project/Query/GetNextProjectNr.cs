/*
 * Suggests the next project number from the highest numeric project number already stored,
 * incremented by one and formatted with the invariant culture.
 */
using System.Globalization;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Project.Query;
public record GetNextProjectNr() : IRequest<string>;
public class GetNextProjectNrHandler : IRequestHandler<GetNextProjectNr, string> {
  private IApplicationDbContext db;

  public GetNextProjectNrHandler(IApplicationDbContext db) {
    this.db = db;
  }

  public async Task<string> Handle(GetNextProjectNr request, CancellationToken cancel) {
    var list = await db.Project.Where(c => !string.IsNullOrEmpty(c.Number)).Select(c => c.Number!).ToListAsync(cancel).ConfigureAwait(false);
    decimal max = 0;
    foreach(string number in list) {
      decimal num;
      // Text that does not parse is ignored, and negatives never beat the starting zero, so stored
      // numbers 42, 7 and X give max 42 and a result of "43".
      if(decimal.TryParse(number, out num) && num > max) {
        max = num;
      }
    }
    max++;
    return max.ToString(CultureInfo.InvariantCulture);
  }
}
