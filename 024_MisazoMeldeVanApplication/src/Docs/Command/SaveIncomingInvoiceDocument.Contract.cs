using Mapster;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs.Command;

/// <summary>
/// Targets one incoming invoice; the Document's FileName decides between attaching a file and
/// clearing the current one.
/// </summary>
public record SaveIncomingInvoiceDocument(Guid IncomingInvoiceId, Domain.Entities.Document Document) : IRequest;
