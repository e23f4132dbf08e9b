/*
 * Parameterless MediatR request that asks for the stored invoice spreadsheet mappings as a list.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.Domain.Entities;
using MediatR;
using System.Linq.Dynamic.Core;
using Misazo.MeldeVan.Abstractions.Data;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.IncomingInvoice.Query
{
	public record GetInvoiceSpreadsheetMappings: IRequest<List<InvoiceSpreadsheetMapping>>;
}
