/*
 * Reads incoming invoices from a loaded spreadsheet through a column mapping, checks them, and
 * imports the valid rows. Once the view is ready, it asks the command for a mapping view and a
 * supplier view and docks them beside the sheet and the grid. Each mapping change rereads every
 * data row into a new invoice list, adds the schema properties and evaluates the list. Each
 * supplier change only evaluates the list again. The import button sends the valid rows and
 * reports the changed period through the command.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraSpreadsheet;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Invoicing.Properties;
using Misazo.MeldeVan.Invoicing.Views.ImportMapping;
using Misazo.MeldeVan.Invoicing.Views.ImportSupplier;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Invoicing.Views.Import
{
    /// <summary>
    /// The incoming-invoice import window: the spreadsheet on top, the column mapping on the right,
    /// the rows read with the mapping below, and the suppliers found in them. Import sends the valid
    /// rows and reports the period that changed.
    /// </summary>
    [Localization("7f8e9d0c-1b2a-4394-a5b6-c7d8e9f0a1b2")]
    public class ImportView : UserControlWithProgressBar, IImportView
    {
        /// <summary>
        /// Every data operation goes through this command, and WithCommand can replace it after
        /// construction.
        /// </summary>
        private IImportViewCommand _command;
        private IImportMappingView? _mappingView;
        private IImportSupplierView? _supplierView;

        private readonly SpreadsheetControl spreadsheet = new() { Dock = DockStyle.Fill };
        private readonly SplitContainerControl splitMain = new() { Dock = DockStyle.Fill, Horizontal = false };
        private readonly SplitContainerControl splitTop = new() { Dock = DockStyle.Fill };
        private readonly SplitContainerControl splitBottom = new() { Dock = DockStyle.Fill };
        private readonly GridControl gridInvoices = new() { Dock = DockStyle.Fill };
        private readonly Misazo.MeldeVan.Controls.GridView grdvInvoices = new();
        private readonly SimpleButton btnImport = new() { Dock = DockStyle.Bottom, Text = Resources.Import };

        public ImportView(IImportViewCommand command)
        {
            _command = command;

            gridInvoices.MainView = grdvInvoices;
            grdvInvoices.GridControl = gridInvoices;
            grdvInvoices.OptionsBehavior.Editable = false;
            grdvInvoices.OptionsView.ShowGroupPanel = false;

            splitTop.Panel1.Controls.Add(spreadsheet);
            splitBottom.Panel1.Controls.Add(gridInvoices);
            splitMain.Panel1.Controls.Add(splitTop);
            splitMain.Panel2.Controls.Add(splitBottom);
            Controls.Add(splitMain);
            Controls.Add(btnImport);
            Size = new System.Drawing.Size(1200, 800);

            btnImport.OnAsyncClick(btnImport_ClickAsync);
        }

        public void WithCommand(IImportViewCommand command) => _command = command;

        public void LoadDocument(string file) => spreadsheet.LoadDocument(file);

        private List<SpreadsheetInvoice> Invoices
        {
            // Yields an empty list when the grid has no list bound yet, so evaluating or importing
            // before any read works on zero rows.
            get => gridInvoices.DataSource as List<SpreadsheetInvoice> ?? [];
            set => gridInvoices.DataSource = value;
        }

        /// <summary>
        /// With no mapping view or no current template, this becomes the enum value 0.
        /// </summary>
        private InvoiceImportMode Mode => (InvoiceImportMode)(_mappingView?.CurrentTemplate?.ImportMode ?? 0);

        protected override Task ViewReadyAsync()
        {
            _mappingView = _command.GetImportMappingView();
            _mappingView.Dock = DockStyle.Fill;
            // The headings come from the active worksheet of whatever document is loaded when the
            // mapping view becomes ready.
            _mappingView.RunAfterViewReady(() =>
            {
                _mappingView.SetHeadings(spreadsheet.Document.Worksheets.ActiveWorksheet.GetHeadings());
                return Task.CompletedTask;
            });
            // A mapping change rebuilds the whole invoice list, so any earlier evaluation of the
            // rows is discarded.
            _mappingView.MappingChanged += async (_, _) => await WithProgressBarAsync(ReadInvoicesAsync);
            splitTop.Panel2.Controls.Add((Control)_mappingView);
            DisposeWith(_mappingView);

            _supplierView = _command.GetImportSupplierView();
            _supplierView.Dock = DockStyle.Fill;
            // A supplier change keeps the rows already read and only evaluates them again.
            _supplierView.CustomersChanged += async (_, _) => await WithProgressBarAsync(EvaluateAsync);
            splitBottom.Panel2.Controls.Add((Control)_supplierView);
            DisposeWith(_supplierView);

            return Task.CompletedTask;
        }

        /// <summary>
        /// One invoice per row of the used range, read with the mapped columns; the rows are then
        /// evaluated (supplier, project, cost group and existing invoices).
        /// </summary>
        private async Task ReadInvoicesAsync()
        {
            if (_mappingView is null)
                return;

            // Mappings with no heading are skipped, so the fields they would fill stay at their
            // defaults.
            var mappings = _mappingView.InvoiceMappings.Where(m => !string.IsNullOrEmpty(m.Heading)).ToArray();
            var worksheet = spreadsheet.Document.Worksheets.ActiveWorksheet;
            var range = worksheet.GetDataRange();
            var invoices = new List<SpreadsheetInvoice>();
            // The first row holds the headings.
            for (var i = range.TopRowIndex + 1; i <= range.BottomRowIndex; ++i)
            {
                var invoice = new SpreadsheetInvoice();
                foreach (var mapping in mappings)
                    mapping.SetValue(worksheet.Rows[i], invoice);
                invoices.Add(invoice);
            }

            // The schema whose properties are added depends on the mode: the cost-row schema for
            // CostRows and the invoice schema otherwise.
            invoices.AddJsonProperties(Mode == InvoiceImportMode.CostRows
                ? await _command.GetCostRowSchemaAsync()
                : await _command.GetInvoiceSchemaAsync());
            Invoices = invoices;
            // Runs after the list is bound, because EvaluateAsync reads the rows back through the
            // Invoices getter.
            await EvaluateAsync();
        }

        private async Task EvaluateAsync()
        {
            await _command.EvaluateAsync(Invoices, Mode);
            _supplierView?.UpdateSuppliers(Invoices);
            // The grid is refreshed rather than rebound, because evaluation works on the same list
            // that is already bound.
            grdvInvoices.RefreshData();
        }

        private async Task btnImport_ClickAsync(object sender, EventArgs e)
        {
            // Only rows marked valid after evaluation are sent. If there are none, the click does
            // nothing and shows no message.
            var valid = Invoices.Where(i => i.Valid).ToList();
            if (valid.Count == 0)
                return;

            var result = await WithProgressBarAsync(() => _command.ImportAsync(valid, Mode));
            // A null result raises no change event, but the info message still reports how many
            // valid rows were sent.
            if (result is not null)
                _command.RaiseIncomingInvoiceChanged(result.From, result.To);
            ShowInfo($"{Resources.InvoicesInFile}: {valid.Count}");
        }
    }
}
