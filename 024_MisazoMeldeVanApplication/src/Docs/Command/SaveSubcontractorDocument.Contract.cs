using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs.Command;

public record SaveSubcontractorDocument(Guid SubcontractorId, Document Document) : IRequest;
