/*
 * UpdateSuppliers keeps the whole invoice list and binds the grid to one representative invoice
 * per CustomerCode. Those rows are the same objects as in the list, not copies. When a customer is
 * picked, the grid has already written the new CustomerId into the representative, and the handler
 * copies it to every other invoice with that code. The command can be replaced through WithCommand
 * and is read only when suppliers are updated.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Invoicing.Properties;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Invoicing.Views.ImportSupplier
{
    /// <summary>
    /// One row per supplier code found in the imported invoices, with the customer it is matched to.
    /// Choosing another customer writes it to every invoice of that supplier and raises
    /// CustomersChanged, so the import window evaluates the rows again.
    /// </summary>
    [Localization("8a9b0c1d-2e3f-4a5b-8c6d-7e8f9a0b1c2d")]
    public class ImportSupplierView : UserControlWithProgressBar, IImportSupplierView
    {
        /// <summary>
        /// Not readonly because WithCommand replaces it; UpdateSuppliers uses whichever command is
        /// current.
        /// </summary>
        private IImportSupplierViewCommand _command;
        /// <summary>
        /// Starts empty, so a cell edit before the first UpdateSuppliers loops over nothing.
        /// </summary>
        private List<SpreadsheetInvoice> _invoices = [];

        private readonly GridControl gridSuppliers = new() { Dock = DockStyle.Fill };
        private readonly Misazo.MeldeVan.Controls.GridView grdvSuppliers = new();
        /// <summary>
        /// The lookup shows a customer's Name but stores its Id, which is why this column binds
        /// CustomerId.
        /// </summary>
        private readonly RepositoryItemLookUpEdit repositoryCustomer = new() { DisplayMember = "Name", ValueMember = "Id" };
        private readonly GridColumn colCustomer;

        public event EventHandler CustomersChanged = (_, _) => { };

        public ImportSupplierView(IImportSupplierViewCommand command)
        {
            _command = command;

            gridSuppliers.MainView = grdvSuppliers;
            grdvSuppliers.GridControl = gridSuppliers;
            grdvSuppliers.OptionsView.ShowGroupPanel = false;
            gridSuppliers.RepositoryItems.Add(repositoryCustomer);
            // Kept in a field so the CellValueChanged handler can recognize edits to this column
            // by reference.
            colCustomer = new GridColumn { FieldName = nameof(SpreadsheetInvoice.CustomerId), Caption = Resources.SupplierName, ColumnEdit = repositoryCustomer, Visible = true, VisibleIndex = 2 };
            grdvSuppliers.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = nameof(SpreadsheetInvoice.CustomerCode), Caption = Resources.SupplierCode, Visible = true, VisibleIndex = 0, OptionsColumn = { AllowEdit = false } },
                new GridColumn { FieldName = nameof(SpreadsheetInvoice.CustomerName), Caption = Resources.Name, Visible = true, VisibleIndex = 1, OptionsColumn = { AllowEdit = false } },
                colCustomer
            });
            grdvSuppliers.CellValueChanged += (_, e) =>
            {
                // Edits to other columns are ignored.
                if (e.Column != colCustomer || grdvSuppliers.GetRow(e.RowHandle) is not SpreadsheetInvoice supplier)
                    return;
                // The representative is itself in _invoices and gets its own value again. For
                // example, if three invoices share code 100, all three take the customer picked on
                // its single row.
                foreach (var invoice in _invoices.Where(i => i.CustomerCode == supplier.CustomerCode))
                    invoice.CustomerId = supplier.CustomerId;
                // Raised once per edit, after every invoice of the supplier is updated.
                CustomersChanged(this, EventArgs.Empty);
            };
            Controls.Add(gridSuppliers);
        }

        public void WithCommand(IImportSupplierViewCommand command) => _command = command;

        public void UpdateSuppliers(IEnumerable<SpreadsheetInvoice> invoices)
        {
            _invoices = invoices.ToList();
            // The customer list is fetched from the command on every update, not cached.
            repositoryCustomer.DataSource = _command.GetCustomerList().BindingList;
            // The first invoice of each supplier code stands for the supplier.
            gridSuppliers.DataSource = _invoices.GroupBy(i => i.CustomerCode).Select(g => g.First()).ToList();
        }
    }
}
