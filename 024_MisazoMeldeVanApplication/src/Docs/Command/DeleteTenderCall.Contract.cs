using MediatR;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Docs.Command;

public record DeleteTenderDocument(Guid DocumentId) : IRequest;
