using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.OutgoingInvoice.Query;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command;

public record InvoiceMeasurementsQuantities(
    List<OutgoingInvoiceItem> InvoiceItems,
    Misazo.MeldeVan.Domain.Entities.OutgoingInvoice Invoice,
    Guid ProjectId
) : IRequest;
