/*
 * Builds an id-to-name map of every project in one query, for callers that only need names.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Project.Query;
public record GetProjectDictionary() : IRequest<Dictionary<Guid, string>>;
public class GetProjectDictionaryHandler : IRequestHandler<GetProjectDictionary, Dictionary<Guid, string>> {
  private IApplicationDbContext db;

  public GetProjectDictionaryHandler(IApplicationDbContext db) {
    this.db = db;
  }

  /// <summary>
  /// The null-forgiving Name! only silences the compiler; a project without a name still gives a
  /// null value.
  /// </summary>
  public Task<Dictionary<Guid, string>> Handle(GetProjectDictionary request, CancellationToken cancel) => db.Project.ToDictionaryAsync(c => c.Id, c => c.Name!, cancel);
}
