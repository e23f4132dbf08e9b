/*
 * Defines the MediatR request that imports spreadsheet invoices under a given InvoiceImportMode.
 * It also defines the result type that request returns, which holds an optional From and To date
 * pair.
 */
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Custom;
using MediatR;
using System;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Json;
using Project = Misazo.MeldeVan.Domain.Entities.Project;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using System.Text.Json;

namespace Misazo.MeldeVan.Application.IncomingInvoice.Command
{
	public class IncomingInvoiceImportResult
	{
		public DateTime? From { get; init; }
		public DateTime? To { get; init; }
	}

	/// <summary>
	/// Invoices is an IEnumerable, so a handler receives whatever sequence the caller supplies, and
	/// Mode travels with it unchanged.
	/// </summary>
	public record ImportIncomingInvoices(IEnumerable<SpreadsheetInvoice> Invoices, InvoiceImportMode Mode) : IRequest<IncomingInvoiceImportResult>;
}
