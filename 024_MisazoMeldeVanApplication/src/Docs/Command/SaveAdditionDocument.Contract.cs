using Mapster;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs.Command;

/// <summary>
/// The Document carries the file; a null FileName means the addition's document is removed rather
/// than replaced.
/// </summary>
public record SaveAdditionDocument(Guid AdditionId, Domain.Entities.Document Document) : IRequest;
