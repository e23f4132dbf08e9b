/*
 * Request that carries only the id of the document to delete.
 */
using System;
using MediatR;

namespace Misazo.MeldeVan.Application.Docs.Command;

public record DeleteOutgoingInvoiceDocument(Guid DocumentId) : IRequest;
