/*
 * MediatR request without a result, carrying an outgoing invoice, its lines, an end date and the
 * project id.
 */
using System;
using System.Collections.Generic;
using MediatR;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command;

public record InvoiceProductionPlan(
    Misazo.MeldeVan.Domain.Entities.OutgoingInvoice Invoice,
    List<OutgoingInvoiceItem> InvoiceItems,
    DateTime DateTo,
    Guid ProjectId) : IRequest;
