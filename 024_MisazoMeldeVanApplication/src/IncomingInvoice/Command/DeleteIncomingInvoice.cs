/*
 * MediatR request that carries an already loaded incoming invoice for the handler to soft-delete,
 * with no result returned.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.IncomingInvoice.Command
{
    public record DeleteIncomingInvoice(Domain.Entities.IncomingInvoice IncomingInvoice): IRequest;
}
