using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Dapper;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Reports.Query;

/// <summary>
/// IncomingInvoiceIds is required: an empty array yields no items. The optional ids narrow the
/// result further, and Period is copied to the report unchanged.
/// </summary>
public record GetIncomingInvoiceReport(Guid[] IncomingInvoiceIds, Guid? CustomerId,
    Guid? CostGroupId, Guid? ResourceGroupId, Guid? ProjectId, string Period) : IRequest<IncomingInvoiceReport>
{
    public bool IncludeTender { get; set; }
    public bool IncludeResourceGroup { get; set; }
    public bool IncludeCostGroup { get; set; }
    public bool NonProject { get; set; }
}

public record GetIncomingInvoiceReport2(Guid ProjectId) : IRequest<IncomingInvoiceReport>;
