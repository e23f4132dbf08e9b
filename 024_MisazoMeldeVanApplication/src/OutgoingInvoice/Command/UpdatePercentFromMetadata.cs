using System.Linq;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.OutgoingInvoice.Query;
using Misazo.MeldeVan.Domain.Entities;
using OutgoingInvoiceEntity = Misazo.MeldeVan.Domain.Entities.OutgoingInvoice;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command;

/// <summary>
/// Request updating the PercentFromMetadata property of <see cref="UpdatePercentFromMetadata.Invoice"/>
/// with the percentage value compiled from the same invoice's <seealso cref="OutgoingInvoiceEntity.OutgoingInvoiceMetadata"/>
/// </summary>
public record UpdatePercentFromMetadata(OutgoingInvoiceEntity Invoice) : IRequest<UpdatePercentFromMetadataResult>;

/// <summary>
/// Collection of the result properties
/// </summary>
/// <param name="StoreResult">The stored invoice</param>
public record UpdatePercentFromMetadataResult(InvoiceStoreResult StoreResult);
