using MediatR;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Docs.Command;

/// <summary>
/// Delete document
/// </summary>
/// <param name="DocumentId"></param>
public record DeleteIncomingInvoiceDocument(Guid DocumentId) : IRequest<bool>;
