/*
 * Shows the invoices of one addition in a read-only grid, and the documents of the focused invoice
 * in an auto-hide side panel. All data comes through the command. SetAdditionIdAsync fetches and
 * binds the list. The documents view is created on the first expansion of the panel and reloaded
 * afterwards on each change of row focus. The command passed to the constructor can be replaced
 * later through WithCommand, which is how the presenter attaches its own.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid.Views.Base;
using Misazo.MeldeVan.Application.IncomingInvoice.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.Documents.IncomingInvoice;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.IncomingInvoiceList
{
    [Localization("e22e5e4b-a337-47fc-b9f2-7740dc90ef07")]
    public partial class IncomingInvoiceListView: UserControlWithProgressBar, IIncomingInvoiceListView, IViewWithCommand<IIncomingInvoiceListViewCommand>
    {
        private IIncomingInvoiceListViewCommand _command;
        private IIncomingInvoiceDocView _documentsView;

        public void WithCommand(IIncomingInvoiceListViewCommand command) => _command = command;

        /// <summary>
        /// Replacing the binding source's data source rebinds the grid in one step.
        /// </summary>
        private List<AdditionInvoice> InvoiceList { set => bindSrcModel.DataSource = value; }
        private AdditionInvoice CurrentRow => bindSrcModel.GetCurrent<AdditionInvoice>();

        public IncomingInvoiceListView(
            IIncomingInvoiceListViewCommand command)
        {
            _command = command;
            InitializeComponent();

            gvInvoiceList.CustomRowCellEdit += GvInvoiceList_CustomRowCellEdit;
            dockDocuments.OnAsyncExpanded(DockDocuments_ExpandedAsync);
            gvInvoiceList.OnAsyncFocusedRowChanged(GvInvoiceList_FocusedRowChangedAsync);
        }

        private void GvInvoiceList_CustomRowCellEdit(
            object sender,
            DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // Only the documents column changes editor: rows with documents get the attachments
            // button, and all other rows keep the column's default editor.
            if (e.Column == colDocs)
            {
                if (gvInvoiceList.GetRow(e.RowHandle) is AdditionInvoice additionInvoice)
                {
                    if (additionInvoice.HasDocuments)
                    {
                        e.RepositoryItem = repositoryAttachments;
                    }
                }
            }
        }

        private async Task GvInvoiceList_FocusedRowChangedAsync(
            object sender,
            FocusedRowChangedEventArgs e)
        {
            // Until the panel is first expanded there is no documents view, so focus changes load
            // nothing.
            if (_documentsView != null)
            {
                await _documentsView.LoadDocumentsAsync(CurrentRow?.InvoiceId);
            }
        }

        private async Task DockDocuments_ExpandedAsync(object sender, DockPanelEventArgs e)
        {
            if (_documentsView == null)
            {
                // Assigned before the await, so an expansion that happens during loading finds it
                // set and does not build a second view.
                _documentsView = _command.GetDocumentsView();
                await _documentsView.LoadDocumentsAsync(CurrentRow?.InvoiceId);

                _documentsView.Dock = DockStyle.Fill;
                _documentsView.ReadOnly = true;
                dockDocuments.ControlContainer.Controls.Add((Control)_documentsView);
            }
        }

        public async Task SetAdditionIdAsync(Guid? additionId)
        {
            if (!additionId.HasValue)
            {
                InvoiceList = new List<AdditionInvoice>();
                return;
            }

            await WithProgressBarAsync(
                async () =>
                {
                    var info = await _command.GetAdditionInvoicesByIdAsync(additionId.Value);
                    // The assignment expression yields the list, so the lambda returns it as its
                    // result.
                    return InvoiceList = info;
                });
        }
    }
}
