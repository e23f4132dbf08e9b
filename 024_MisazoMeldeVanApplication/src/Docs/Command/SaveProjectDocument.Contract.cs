using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs.Command;

public record SaveProjectDocument(Guid ProjectId, Document Document) : IRequest;
