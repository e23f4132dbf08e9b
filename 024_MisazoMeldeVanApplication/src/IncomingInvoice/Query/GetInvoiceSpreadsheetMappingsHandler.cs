/*
 * Handles GetInvoiceSpreadsheetMappings by reading the InvoiceSpreadsheetMapping rows from _db,
 * ordered by TemplateName, and returning them as a list.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using MediatR;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Linq.Dynamic.Core;
using Misazo.MeldeVan.Json;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.IncomingInvoice.Query
{
	public class GetInvoiceSpreadsheetMappingsHandler : IRequestHandler<GetInvoiceSpreadsheetMappings, List<InvoiceSpreadsheetMapping>>
	{
		private readonly IApplicationDbContext _db;
		public GetInvoiceSpreadsheetMappingsHandler(IApplicationDbContext db)
		{
			_db = db;
		}

	    public Task<List<InvoiceSpreadsheetMapping>> Handle(GetInvoiceSpreadsheetMappings request, CancellationToken cancel)
	    {
	        // No filter is applied, so every mapping is returned and an empty table yields an
	        // empty list. The EF task is handed back directly instead of being awaited here.
	        return _db.InvoiceSpreadsheetMapping.OrderBy(c=>c.TemplateName).ToListAsync(cancel);
        }
	}
}
