/*
 * A parameterless MediatR query whose handler reads the accompany letter table through the
 * injected database context and returns the first letter that has no project identifier.
 */
using System.Threading;
using System.Threading.Tasks;

using MediatR;

using Microsoft.EntityFrameworkCore;

using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.AccompanyLetter.Query;

/// <summary>
/// Returns the default accompany letter.
/// </summary>
public record GetDefaultAccompanyLetter : IRequest<Domain.Entities.AccompanyLetter>;

/// <summary>
/// <see cref="GetDefaultAccompanyLetter"/> query <see cref="Domain.Entities.AccompanyLetter"/> handler.
/// </summary>
public class GetDefaultAccompanyLetterHandler : IRequestHandler<GetDefaultAccompanyLetter, Domain.Entities.AccompanyLetter>
{
  private IApplicationDbContext db;

  public GetDefaultAccompanyLetterHandler(IApplicationDbContext db)
  {
    this.db = db;
  }

  /// <inheritdoc />
  public Task<Domain.Entities.AccompanyLetter> Handle(GetDefaultAccompanyLetter request, CancellationToken cancel)
  {
    // FirstOrDefaultAsync yields null when every letter has a project; if several letters lack
    // one, no ordering is applied, so which of them comes back is not fixed.
    return db.AccompanyLetter
      .FirstOrDefaultAsync(c => !c.ProjectId.HasValue, cancel);
  }
}
