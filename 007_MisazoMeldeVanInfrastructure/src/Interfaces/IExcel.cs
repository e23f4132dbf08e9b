/*
 * Builds and reads spreadsheets: three methods compose workbooks returned as disposable
 * IWorkbookEx objects that are saved through SaveDocumentAsync, and ImportAma turns a DevExpress
 * worksheet into budget import items.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using DevExpress.Spreadsheet;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Infrastructure.Interfaces;

public interface IExcel
{
    IWorkbookEx ComposePriceRequest(Tender tender, List<Offer> offers, string projectNumber, string projectName, string companyName);

    /// <summary>
    /// Measurement items are picked by expr, an expression rather than a delegate; from and to are
    /// nullable.
    /// </summary>
    IWorkbookEx ComposeMeasurements(Dictionary<string, string> columns, List<Budget> budgets, Expression<Func<MeasurementItem, bool>> expr, List<MeasurementObject> objects, List<ListItem> invoices, string projectName, DateTime? from, DateTime? to);

    List<BudgetImportItem> ImportAma(Worksheet ws);

    IWorkbookEx ExportAma(List<BudgetAma> budgets, string filename);
}
