/*
 * Declares a MediatR request that pairs a read-only invoice view with one invoice item to save,
 * and returns no value.
 */
using System.ComponentModel.DataAnnotations;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.IncomingInvoice.Command;

public record SaveIncomingInvoiceItem(IReadonlyIncomingInvoice Invoice, IncomingInvoiceItem InvoiceItem) : IRequest;
