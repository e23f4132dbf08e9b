/*
 * Reads the contract id stored on one addition, projecting just that column from the database.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.GeminiConnected.Query;

public record GetAdditionContractId(Guid AdditionId) : IRequest<Guid?>;

public class GetAdditionContractIdHandler : IRequestHandler<GetAdditionContractId, Guid?>
{
  private IApplicationDbContext _db;

  public GetAdditionContractIdHandler(IApplicationDbContext db)
  {
    _db = db;
  }

  public Task<Guid?> Handle(GetAdditionContractId request, CancellationToken cancel)
  {
    // SingleAsync throws if no addition matches, so a null result means a found addition with no
    // contract id.
    return _db.Addition
      .Where(c => c.Id == request.AdditionId)
      .Select(c => c.GeminiConnectedContractId).SingleAsync(cancel);
  }
}
