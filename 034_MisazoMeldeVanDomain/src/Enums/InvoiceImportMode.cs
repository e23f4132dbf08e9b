/*
 * Selects whether an import works on invoices (0, the default) or on cost rows (1). The eight
 * names after CostRows are aliases of these two; for example, Income maps to CostRows and Expense
 * maps to Invoices.
 */
using System.ComponentModel;

using Misazo.MeldeVan.Domain.Properties;


namespace Misazo.MeldeVan.Domain.Enums;


[DefaultValue(Invoices)]
public enum InvoiceImportMode : byte
{
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.InvoiceImportMode_Invoices))]
        Invoices = 0,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.InvoiceImportMode_CostRows))]
        CostRows = 1,
        AggregateItems = CostRows,
        ByName = Invoices,
        Cost = CostRows,
        Default = Invoices,
        Expense = Invoices,
        Income = CostRows,
        Invoice = Invoices,
        SaveAsIs = Invoices
}
