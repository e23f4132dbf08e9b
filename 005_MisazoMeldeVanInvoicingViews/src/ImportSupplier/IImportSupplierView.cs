/*
 * View contract for suppliers in a spreadsheet import: callers pass invoices to refresh the
 * supplier list, and the view raises CustomersChanged when customers change.
 */
using System;
using System.Collections.Generic;

using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Invoicing.Views.ImportSupplier
{
    public delegate IPresenter<IImportSupplierView> ImportSupplierFactory();

    public interface IImportSupplierView : IViewWithCommand<IImportSupplierViewCommand>
    {
        void UpdateSuppliers(IEnumerable<SpreadsheetInvoice> invoices);
        event EventHandler CustomersChanged;
    }
}
