using Mapster;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs.Command;

/// <summary>
/// Targets one outgoing invoice; a null FileName on the Document clears its link instead of
/// attaching a new file.
/// </summary>
public record SaveOutgoingInvoiceDocument(Guid OutgoingInvoiceId, Domain.Entities.Document Document) : IRequest;
