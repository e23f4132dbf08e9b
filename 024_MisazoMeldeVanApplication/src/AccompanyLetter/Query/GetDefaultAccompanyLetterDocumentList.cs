using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using MediatR;

using Microsoft.EntityFrameworkCore;

using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.AccompanyLetter.Query;

/// <summary>
/// Gets a dictionary of available documents based on or not set contract.
/// </summary>
public record GetDefaultAccompanyLetterDocumentList : IRequest<Dictionary<Guid, string>>;

/// <summary>
/// <see cref="GetDefaultAccompanyLetterDocumentList"/> query <see cref="Dictionary{Guid, String}"/> handler.
/// </summary>
public class GetDefaultAccompanyLetterDocumentListHandler : IRequestHandler<GetDefaultAccompanyLetterDocumentList, Dictionary<Guid, string>>
{
  private IApplicationDbContext db;

  public GetDefaultAccompanyLetterDocumentListHandler(IApplicationDbContext db)
  {
    this.db = db;
  }

  /// <inheritdoc />
  public Task<Dictionary<Guid, string>> Handle(GetDefaultAccompanyLetterDocumentList request, CancellationToken cancel)
  {
    // Covers documents of every letter without a project, not just one letter. ToDictionaryAsync
    // throws if the same document id appears twice, for example when two default letters share a
    // document.
    return db.AccompanyLetterDocument.Where(p => !p.AccompanyLetter.ProjectId.HasValue)
      .Select(p => new { DocumentId = p.DocumentId, Name = p.Document.Name })
      .ToDictionaryAsync(c => c.DocumentId, c => c.Name, cancel);
  }
}
