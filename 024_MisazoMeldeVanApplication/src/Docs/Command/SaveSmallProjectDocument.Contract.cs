using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs.Command;

public record SaveSmallProjectDocument(Guid SmallProjectId, Document Document) : IRequest;
