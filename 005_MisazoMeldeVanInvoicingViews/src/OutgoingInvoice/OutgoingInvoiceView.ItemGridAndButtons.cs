/*
 * Drives the outgoing invoice view's item and sub-item grids, toolbar buttons and tabs. Grid
 * events handle custom sorting, cell colours, which cells can be edited, and percent summaries.
 * Button handlers pass the focused invoice or the selected items to `_command`, then refresh the
 * tables, prognosis and expanded additions. Most handlers that change data call
 * `DisableBindingEvents(true)` before the command and `DisableBindingEvents(false)` in a `finally`
 * block, and refresh only after that. Child views on the prognosis, contacts and documents tabs
 * are built the first time their tab is opened and are kept in fields from then on.
 */
using System.Collections;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using Misazo.MeldeVan.Application.OutgoingInvoice.Command;
using Misazo.MeldeVan.Application.OutgoingInvoice.Query;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Invoicing.Views.AddAdditWork;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module;
using Misazo.MeldeVan.Module.Extensions;
using Misazo.MeldeVan.Module.Views.Documents;

namespace Misazo.MeldeVan.Invoicing.Views.OutgoingInvoice;

public partial class OutgoingInvoiceView : UserControlWithProgressBar, IOutgoingInvoiceView
{
	/// <summary>
	/// Sorts only the post-number and addition columns and leaves `e.Handled` false for the others,
	/// so the grid sorts those itself. Post numbers compare budgets through `_budgetComparer`, and
	/// an item without a budget ranks below one that has a budget.
	/// </summary>
	private void OutgoingInvoiceItemGridViewCustomColumnSort(object sender, CustomColumnSortEventArgs e)
	{
		OutgoingInvoiceItem item = (OutgoingInvoiceItem)e.RowObject1;
		OutgoingInvoiceItem item2 = (OutgoingInvoiceItem)e.RowObject2;
		if (e.Column.Name == colPostNr.Name)
		{
			e.Handled = true;
			if (item.Budget != null && item2.Budget != null)
			{
				e.Result = _budgetComparer.Compare(item.Budget, item2.Budget);
			}
			else if (item.Budget == null && item2.Budget == null)
			{
				e.Result = 0;
			}
			else if (item.Budget == null && item2.Budget != null)
			{
				// With one budget missing, the null side comes first in ascending order, and two
				// null budgets count as equal.
				e.Result = -1;
			}
			else if (item.Budget != null && item2.Budget == null)
			{
				e.Result = 1;
			}
		}
		else if (e.Column == colAdditionID)
		{
			e.Handled = true;
			string text = item.AdditionInfo;
			string text2 = item2.AdditionInfo;
			// The last word of the addition text is moved to the front before comparing, so "Extra
			// work 12" sorts as "12 Extra work". Text with no space, or whose last space is at
			// index 0, stays unchanged.
			if (!string.IsNullOrEmpty(text))
			{
				int num = text.LastIndexOf(' ');
				if (num > 0)
				{
					text = text.Substring(num + 1, text.Length - num - 1) + " " + text.Substring(0, num);
				}
			}
			if (!string.IsNullOrEmpty(text2))
			{
				int num = text2.LastIndexOf(' ');
				if (num > 0)
				{
					text2 = text2.Substring(num + 1, text2.Length - num - 1) + " " + text2.Substring(0, num);
				}
			}
			// `Comparer.Default` compares the rebuilt strings with the current culture. A null or
			// empty text sorts before any non-empty one.
			e.Result = Comparer.Default.Compare(text, text2);
		}
	}

	/// <summary>
	/// Corrected quantities are drawn in blue. The selection colours are set afterwards, so a
	/// selected row shows white on royal blue in every column, including that one.
	/// </summary>
	private void OutgoingInvoiceItemGridViewCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
	{
		if (e.Column == colCorrectedQuantity)
		{
			e.Appearance.ForeColor = Color.Blue;
		}
		if (OutgoingInvoiceItemGridView.IsRowSelected(e.RowHandle))
		{
			e.Appearance.BackColor = Color.RoyalBlue;
			e.Appearance.ForeColor = Color.White;
		}
	}

	/// <summary>
	/// With no focused invoice nothing is cancelled. A closed invoice blocks all editing. On an
	/// open invoice the completed-flag column is always editable.
	/// </summary>
	private void OutgoingInvoiceItemGridViewShowingEditor(object sender, CancelEventArgs e)
	{
		Domain.Entities.OutgoingInvoice focusedOutgoingInvoice = GetFocusedOutgoingInvoice();
		if (focusedOutgoingInvoice != null)
		{
			if (focusedOutgoingInvoice.IsClosed)
			{
				e.Cancel = true;
				return;
			}
			GridColumn focusedColumn = OutgoingInvoiceItemGridView.FocusedColumn;
			if (!(focusedColumn == colIsCompleted))
			{
				if (OutgoingInvoiceItemGridView.GetRow(OutgoingInvoiceItemGridView.FocusedRowHandle) is OutgoingInvoiceItem outgoingInvoiceItem)
				{
					// Period and total quantity and price cells depend only on the unit price. For
					// example, a row with `OriginalUnitPrice` 0 cannot be edited here even if it
					// has a quantity.
					if (focusedColumn == colPeriodQuantity || focusedColumn == colPeriodPostPrice || focusedColumn == colTotalQuantity || focusedColumn == colTotalPostPrice)
					{
						e.Cancel = outgoingInvoiceItem.OriginalUnitPrice == 0m;
						return;
					}
					// Every other column needs both an original quantity and an original post
					// price that are not zero.
					e.Cancel = outgoingInvoiceItem.OriginalQuantity == 0m || outgoingInvoiceItem.OriginalPostPrice == 0m;
				}
			}
		}
	}

	/// <summary>
	/// Sub-items are reloaded only while the calculations tab is showing. Opening that tab later
	/// loads them through the tab-change handler.
	/// </summary>
	private async Task OutgoingInvoiceItemGridView_FocusedRowObjectChangedAsync(object sender, FocusedRowObjectChangedEventArgs e)
	{
		await SetNotesPostNrTextAsync();
		if (tabControlInvoice.SelectedTabPage?.Name == xtraTabCalculations.Name)
		{
			await ShowInvoiceSubItemsAsync();
		}
	}

	/// <summary>
	/// Percent footers are computed only in the Finalize pass, after the grid has totalled the
	/// price columns. For example, an original total of 2000 and a period total of 500 give 25. An
	/// original total of zero or less gives 0 and avoids dividing by zero.
	/// </summary>
	private void OutgoingInvoiceItemGridViewCustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
	{
		if (e.SummaryProcess != CustomSummaryProcess.Finalize)
		{
			return;
		}
		decimal num = (decimal)colOriginalPostPrice.SummaryItem.SummaryValue;
		if (((GridSummaryItem)e.Item).FieldName == "PeriodPercent")
		{
			e.TotalValue = ((num > 0m) ? ((decimal)colPeriodPostPrice.SummaryItem.SummaryValue / num * 100m) : 0m);
		}
		if (((GridSummaryItem)e.Item).FieldName == "TotalPercent")
		{
			e.TotalValue = ((num > 0m) ? ((decimal)colTotalPostPrice.SummaryItem.SummaryValue / num * 100m) : 0m);
		}
	}

	/// <summary>
	/// Same percent rule for the sub-item grid, but only for the period column, using that grid's
	/// own price columns.
	/// </summary>
	private void OutgoingInvoiceSubItemGridViewCustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
	{
		if (e.SummaryProcess == CustomSummaryProcess.Finalize)
		{
			decimal num = (decimal)colOriginalPostPrice1.SummaryItem.SummaryValue;
			if (((GridSummaryItem)e.Item).FieldName == "PeriodPercent")
			{
				e.TotalValue = ((num > 0m) ? ((decimal)colPeriodPostPrice1.SummaryItem.SummaryValue / num * 100m) : 0m);
			}
		}
	}

	/// <summary>
	/// Sub-items are locked only when the invoice is closed, with no per-cell rules as in the item
	/// grid.
	/// </summary>
	private void OutgoingInvoiceSubItemGridViewShowingEditor(object sender, CancelEventArgs e)
	{
		Domain.Entities.OutgoingInvoice focusedOutgoingInvoice = GetFocusedOutgoingInvoice();
		if (focusedOutgoingInvoice != null && focusedOutgoingInvoice.IsClosed)
		{
			e.Cancel = true;
		}
	}

	/// <summary>
	/// Only the focused row is highlighted here, while the item grid highlights every selected row.
	/// </summary>
	private void OutgoingInvoiceSubItemGridViewCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
	{
		if (e.RowHandle == OutgoingInvoiceSubItemGridView.FocusedRowHandle)
		{
			e.Appearance.BackColor = Color.RoyalBlue;
			e.Appearance.ForeColor = Color.White;
		}
	}

	/// <summary>
	/// Moves any picked date to the last day of its month and drops the time. For example, any date
	/// in February of a leap year becomes the 29th.
	/// </summary>
	private void RepositoryItemDateEdit3_EditValueChanging(object sender, ChangingEventArgs e)
	{
		if (e.NewValue is DateTime startTime)
		{
			e.NewValue = new DateTime(startTime.Year, startTime.Month, DateTime.DaysInMonth(startTime.Year, startTime.Month));
		}
	}

	private async Task btnInvoicePlan_ItemClickAsync(object sender, ItemClickEventArgs e)
	{
		Domain.Entities.OutgoingInvoice focusedOutgoingInvoice = GetFocusedOutgoingInvoice();
		// Because of the `&&` order, the confirmation is shown only when an invoice is focused and
		// a plan date is set.
		if (focusedOutgoingInvoice != null && datePlan.EditValue is DateTime planProductionTime && ShowOkCancelWarning(Misazo.MeldeVan.Invoicing.Properties.Resources.PlanApplyToPosts))
		{
			// Binding events stay off while the command changes the items, so edits made in bulk
			// do not fire per-row handlers. They are turned back on before the tables refresh, also
			// when the command throws.
			DisableBindingEvents(disable: true);
			try
			{
				await _command.InvoiceProductionPlanAsync(focusedOutgoingInvoice, planProductionTime);
			}
			finally
			{
				DisableBindingEvents(disable: false);
			}
			// The refreshes run after binding events are back on, so the rebuilt rows are bound
			// normally.
			RefreshInvoiceItemTable();
			await LoadPrognosisAsync();
			OutgoingInvoiceGridView.RefreshData();
		}
	}

	/// <summary>
	/// All three filter buttons do the same thing: reapply the item filter, then update the
	/// completed column.
	/// </summary>
	private void btnCompleted_ItemClick(object sender, ItemClickEventArgs e)
	{
		FilterInvoiceItems();
		ToggleIsCompletedColumn();
	}

	private void btnCompletedAll_ItemClick(object sender, ItemClickEventArgs e)
	{
		FilterInvoiceItems();
		ToggleIsCompletedColumn();
	}

	private void btnNotCompleted_ItemClick(object sender, ItemClickEventArgs e)
	{
		FilterInvoiceItems();
		ToggleIsCompletedColumn();
	}

	private async Task btnMarkCompleted_ItemClickAsync(object sender, ItemClickEventArgs e)
	{
		DisableBindingEvents(disable: true);
		try
		{
			// `ToArray` takes a snapshot of the selected items before the command changes them.
			await _command.UpdateIsCompletedAsync(OutgoingInvoiceItemGridView.GetSelectedRows<OutgoingInvoiceItem>().ToArray(), completed: true);
		}
		finally
		{
			DisableBindingEvents(disable: false);
		}
		// The column is updated and the grid refreshed so the new completed flags appear.
		ToggleIsCompletedColumn();
		OutgoingInvoiceItemGridView.RefreshData();
	}

	private async Task btnUnmarkCompleted_ItemClickAsync(object sender, ItemClickEventArgs e)
	{
		DisableBindingEvents(disable: true);
		try
		{
			await _command.UpdateIsCompletedAsync(OutgoingInvoiceItemGridView.GetSelectedRows<OutgoingInvoiceItem>().ToArray(), completed: false);
		}
		finally
		{
			DisableBindingEvents(disable: false);
		}
		ToggleIsCompletedColumn();
		OutgoingInvoiceItemGridView.RefreshData();
	}

	private void btnViewDisputed_DownChanged(object sender, ItemClickEventArgs e)
	{
		FilterInvoiceItems();
	}

	/// <summary>
	/// Focusing the invoice grid and closing its editor commits any pending cell edit before
	/// printing. Whether the invoice-number column is visible is passed on to the print command.
	/// </summary>
	private Task btnPrintReports_ClickAsync(object sender, ItemClickEventArgs e)
	{
		OutgoingInvoiceGridView.Focus();
		OutgoingInvoiceGridView.CloseEditor();
		return _command.PrintInvoicesAsync(Invoices, GetFocusedOutgoingInvoice(), Timeworks, TimeworkDateFrom, TimeworkDateTo, colInvoiceNr.Visible);
	}

	private Task taxedRegularItem_ItemClickAsync(object sender, ItemClickEventArgs e)
	{
		return CreateInvoiceAsync(OutgoingInvoiceType.NormalPeriodic);
	}

	private Task taxedClosingItem_ItemClickAsync(object sender, ItemClickEventArgs e)
	{
		return CreateInvoiceAsync(OutgoingInvoiceType.Close);
	}

	/// <summary>
	/// A null result from the command means no invoice was created. In that case an error is shown,
	/// and the reload and row selection are skipped. The tab switch and prognosis reload still run
	/// after the `finally` block, because `return` only leaves the delegate.
	/// </summary>
	private async Task CreateInvoiceAsync(OutgoingInvoiceType invoiceType, Guid[] additionIds = null)
	{
		DisableBindingEvents(disable: true);
		try
		{
			await WithProgressBarAsync(async delegate
			{
				Domain.Entities.OutgoingInvoice invoice = await _command.CreateInvoiceAsync(invoiceType, additionIds);
				if (invoice == null)
				{
					this.ShowError(Misazo.MeldeVan.Invoicing.Properties.Resources.CheckPreviousInvoice);
					return;
				}
				// Data is reloaded before `SelectRow`, so the new invoice's id is already in the
				// grid when it is focused.
				await LoadDataAsync();
				SelectRow(invoice.Id);
				RefreshInvoiceItemTable();
			});
		}
		finally
		{
			DisableBindingEvents(disable: false);
		}
		SetActiveTabPage(0);
		await LoadPrognosisAsync();
	}

	/// <summary>
	/// The dialog is disposed when the handler ends. Only when the user confirms with OK is an
	/// invoice created from the chosen addition ids.
	/// </summary>
	private async Task taxedAdditionItem_ItemClickAsync(object sender, ItemClickEventArgs e)
	{
		using IAddAdditWork addAdditWork = _command.GetAddAdditWork();
		if (addAdditWork.Show() == DialogResult.OK)
		{
			await WithProgressBarAsync(() => CreateInvoiceAsync(OutgoingInvoiceType.Mosrad, addAdditWork.AdditionIds));
		}
	}

	private void btnExportToXml_Click(object sender, ItemClickEventArgs e)
	{
		Domain.Entities.OutgoingInvoice focusedOutgoingInvoice = GetFocusedOutgoingInvoice();
		if (focusedOutgoingInvoice != null)
		{
			_command.ExportInvoiceToXml(focusedOutgoingInvoice);
		}
	}

	/// <summary>
	/// Updates quantities from measurements without asking for confirmation. The item table is
	/// refreshed afterwards, but the prognosis is not.
	/// </summary>
	private async Task btnUpdMeasQuant_ItemClickAsync(object sender, ItemClickEventArgs e)
	{
		Domain.Entities.OutgoingInvoice focusedOutgoingInvoice = GetFocusedOutgoingInvoice();
		if (focusedOutgoingInvoice != null)
		{
			DisableBindingEvents(disable: true);
			try
			{
				await _command.UpdateMeasurementsQuantitiesAsync(focusedOutgoingInvoice);
			}
			finally
			{
				DisableBindingEvents(disable: false);
			}
			RefreshInvoiceItemTable();
		}
	}

	private async Task btnInvoiceMeasurements_ItemClickAsync(object sender, ItemClickEventArgs e)
	{
		// The confirmation comes before the focused-invoice check, so it is shown even when no
		// invoice is focused.
		if (ShowOkCancelWarning(Misazo.MeldeVan.Invoicing.Properties.Resources.QuantityApplyToAllPosts))
		{
			Domain.Entities.OutgoingInvoice focusedOutgoingInvoice = GetFocusedOutgoingInvoice();
			if (focusedOutgoingInvoice != null)
			{
				DisableBindingEvents(disable: true);
				try
				{
					await _command.InvoiceMeasurementsQuantitiesAsync(focusedOutgoingInvoice);
				}
				finally
				{
					DisableBindingEvents(disable: false);
				}
				RefreshInvoiceItemTable();
				await LoadPrognosisAsync();
				OutgoingInvoiceGridView.RefreshData();
				RebindExpandedAdditions();
			}
		}
	}

	private async Task barButtonItem4_ItemClickAsync(object sender, ItemClickEventArgs e)
	{
		if (ShowOkCancelWarning(Misazo.MeldeVan.Invoicing.Properties.Resources.PercentApplyToAllPosts))
		{
			Domain.Entities.OutgoingInvoice focusedOutgoingInvoice = GetFocusedOutgoingInvoice();
			if (focusedOutgoingInvoice != null)
			{
				// An empty percent editor gives 0, which is then applied to every item of the
				// invoice.
				decimal percent = ((decimal?)editAutoFillPerc.EditValue).GetValueOrDefault();
				InvoiceStoreResult invoiceStoreResult;
				DisableBindingEvents(disable: true);
				try
				{
					invoiceStoreResult = await _command.UpdateOriginalQuantityAsync(focusedOutgoingInvoice, focusedOutgoingInvoice.OutgoingInvoiceItem, percent);
				}
				finally
				{
					DisableBindingEvents(disable: false);
				}
				// The tables, prognosis and expanded additions are refreshed only when the command
				// reports `Success`. Other results leave the view as it was.
				if (invoiceStoreResult == InvoiceStoreResult.Success)
				{
					RefreshInvoiceTable();
					RefreshInvoiceItemTable();
					await LoadPrognosisAsync();
					RebindExpandedAdditions();
				}
			}
		}
	}

	/// <summary>
	/// Takes the percent values from metadata. On success it refreshes the tables and rebuilds the
	/// totals texts and bindings without reloading the prognosis.
	/// </summary>
	private async Task TakeMetadataBtn_ClickAsync(object sender, EventArgs e)
	{
		Domain.Entities.OutgoingInvoice focusedOutgoingInvoice = GetFocusedOutgoingInvoice();
		if (focusedOutgoingInvoice != null)
		{
			InvoiceStoreResult invoiceStoreResult;
			DisableBindingEvents(disable: true);
			try
			{
				invoiceStoreResult = await _command.UpdatePercentFromMetadataAsync(focusedOutgoingInvoice);
			}
			finally
			{
				DisableBindingEvents(disable: false);
			}
			if (invoiceStoreResult == InvoiceStoreResult.Success)
			{
				RefreshInvoiceTable();
				RefreshInvoiceItemTable();
				SetTotalTexts();
				bindSrcTotals.ResetBindings(metadataChanged: false);
				RebindExpandedAdditions();
			}
		}
	}

	private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
	{
		_command.ShowHelp(HelpChapters.ReceivableInvoicing_Overview);
	}

	/// <summary>
	/// Selecting all text on click lets the user type a new percent over the old one.
	/// </summary>
	private void repositoryAutoFillPerc_Click(object sender, EventArgs e)
	{
		((TextEdit)sender).SelectAll();
	}

	/// <summary>
	/// The general-data controls are reset on every tab change. The focused invoice is read once
	/// here and used by every branch below.
	/// </summary>
	private async Task tabControlInvoice_SelectedPageChangedAsync(object sender, TabPageChangedEventArgs e)
	{
		SetGeneralDataControls();
		Domain.Entities.OutgoingInvoice invoice = GetFocusedOutgoingInvoice();
		// Calculations, totals and invoicing plan are reloaded each time their tab is opened. The
		// views below are created only once.
		if (e.Page.Name == xtraTabCalculations.Name)
		{
			await ShowInvoiceSubItemsAsync();
		}
		else if (e.Page.Name == xtraTabPageTotals.Name)
		{
			SetTotalTexts();
		}
		else if (e.Page == tabPageInvoicingPlan)
		{
			await _invoicingPlanView.LoadDataAsync();
		}
		else if (e.Page == tabPrognose)
		{
			// The prognosis view is built once and gets the write permission and addition keys of
			// the invoice that was focused at that moment.
			if (_prognosisView == null)
			{
				_prognosisView = _command.GetPrognosisView();
				_prognosisView.Dock = DockStyle.Fill;
				_prognosisView.SetPermission(CanWrite);
				_prognosisView.SetAdditionKeys(invoice?.AdditionIds);
				tabPrognose.Controls.Add((Control)_prognosisView);
				await LoadPrognosisAsync();
			}
		}
		else if (e.Page == tabContacts)
		{
			// The contacts view is built on first use and then placed in `panelContacts`.
			if (_contactsView == null)
			{
				_contactsView = await _command.GetProjectCustomerDataViewAsync();
				_contactsView.Dock = DockStyle.Fill;
				panelContacts.Controls.Add((Control)_contactsView);
				await ToggleContactsViewAsync();
			}
		}
		else if (e.Page == tabDocs)
		{
			// Both document views are created once and loaded with the invoice focused at that
			// moment. The outgoing list is read-only without write permission.
			if (_documentsView == null)
			{
				_documentsView = _command.GetDocumentsView();
				await _documentsView.LoadDocumentsAsync(invoice?.Id);
				_documentsView.Dock = DockStyle.Fill;
				_documentsView.ReadOnly = !CanWrite;
				splitContainerControl2.Panel1.Controls.Add((Control)_documentsView);
			}
			if (_iiDocumentsView == null)
			{
				_iiDocumentsView = _command.GetIncomingDocumentsView();
				await _iiDocumentsView.LoadDocumentsAsync(invoice?.AdditionIds);
				// The subscription to added documents is disposed together with this view.
				_iiDocumentsView.OnAsyncAddSelected(AddExistingDocumentAsync).DisposeWhen(this);
				_iiDocumentsView.Dock = DockStyle.Fill;
				splitContainerControl2.Panel2.Controls.Add((Control)_iiDocumentsView);
			}
		}
	}

	/// <summary>
	/// Attaches an existing document to the focused invoice and does nothing if no invoice is
	/// focused. `TryPickT1` returning true means the command returned an error, which is shown.
	/// Otherwise the outgoing document list is reloaded.
	/// </summary>
	private async Task AddExistingDocumentAsync(object sender, Guid documentId)
	{
		Guid? invoiceId = GetFocusedOutgoingInvoice()?.Id;
		if (invoiceId.HasValue)
		{
			if ((await _command.AttachDocumentAsync(invoiceId.Value, documentId)).TryPickT1(out var error, out var _))
			{
				this.ShowError(error.Message);
			}
			else
			{
				await _documentsView.LoadDocumentsAsync(invoiceId);
			}
		}
	}

	/// <summary>
	/// Only the header button tagged "Help" is handled. The active page name, matched as a literal
	/// string, picks the help chapter, and pages that are not listed open nothing.
	/// </summary>
	private void tabControlInvoice_CustomHeaderButtonClick(object sender, CustomHeaderButtonEventArgs e)
	{
		if (e.Button.Tag.ToString() == "Help")
		{
			switch (e.ActivePage.Name)
			{
				case "xtraTabPosts":
					_command.ShowHelp(HelpChapters.Invoice_Create_Posts);
					break;
				case "xtraTabCalculations":
					_command.ShowHelp(HelpChapters.Invoice_Create_Calculations);
					break;
				case "xtraTabPage3":
					_command.ShowHelp(HelpChapters.Invoice_Creation_Documents);
					break;
				case "xtraTabPageTotals":
					_command.ShowHelp(HelpChapters.Invoice_Create_Totals);
					break;
				case "xtraTabPageGeneralData":
					_command.ShowHelp(HelpChapters.Invoice_General_Data);
					break;
				case "xtraTabPageTimer":
					_command.ShowHelp(HelpChapters.InvoiceCreation_Timework);
					break;
				case "tabPageInvoicingPlan":
					_command.ShowHelp(HelpChapters.BudgetInvoicing_InvoicingPlan);
					break;
			}
		}
	}

	private async Task btnExportToVisma_ItemClickAsync(object sender, ItemClickEventArgs itemClickEventArgs)
	{
		Domain.Entities.OutgoingInvoice focusedOutgoingInvoice;
		// Runs only with a focused invoice and when `EnableExportToVismaAsync` returns true. The
		// export runs under the progress bar.
		if ((focusedOutgoingInvoice = GetFocusedOutgoingInvoice()) != null && await EnableExportToVismaAsync())
		{
			OneOf.Types.Success success;
			if ((await WithProgressBarAsync(() => _command.ExportToVismaAsync(focusedOutgoingInvoice))).TryPickT0(out success, out var error))
			{
				// After a successful export the invoice is saved with its invoice number cleared
				// and its export time set to now. The message then shows the invoice type name and
				// sequence number.
				await SaveOutgoingInvoiceAsync(focusedOutgoingInvoice, delegate(Domain.Entities.OutgoingInvoice inv)
				{
					inv.InvoiceNr = null;
					inv.VismaExportDate = DateTime.Now;
				});
				this.ShowInfo(string.Format(Misazo.MeldeVan.Invoicing.Properties.Resources.InvoiceSentVisma, focusedOutgoingInvoice.OutgoingInvoiceType.GetName(), focusedOutgoingInvoice.SequenceNr));
				return;
			}
			// Each known export error is shown as a warning. A missing organisation number also
			// calls `NavigateOrgNr`. Any other error throws `ArgumentOutOfRangeException`.
			switch (error)
			{
				case VismaExportErrors.InvoiceAlreadyRegistered:
					this.ShowWarning(Misazo.MeldeVan.Invoicing.Properties.Resources.InvoiceRegisteredVisma);
					break;
				case VismaExportErrors.MissingCustomer:
					this.ShowWarning(Misazo.MeldeVan.Invoicing.Properties.Resources.InvoiceMissingCustomer);
					break;
				case VismaExportErrors.MissingOrgNumber:
					this.ShowWarning(Misazo.MeldeVan.Invoicing.Properties.Resources.CustomerNeedOrgNumber);
					NavigateOrgNr();
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}
	}

	private Task radioCustomerFrom_EditValueChangedAsync(object sender, EventArgs e)
	{
		// Passes true when the second radio option (index 1) is selected.
		return ToggleContactsViewAsync(radioCustomerFrom.SelectedIndex == 1);
	}

	/// <summary>
	/// Hints on the invoice grid mark rows whose budget post price differs from the previous
	/// invoice. Hints on the item grid mark rows whose post has disputed measurements, and on the
	/// completed cell show when the item was completed and by whom.
	/// </summary>
	private async Task toolTipController1_GetActiveObjectInfoAsync(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
	{
		if (e.SelectedControl == GridControl_OutgoingInvoice && !GridControl_OutgoingInvoice.IsDisposed && GridControl_OutgoingInvoice.GetViewAt(e.ControlMousePosition) is GridView gridView && gridView.CalcHitInfo(e.ControlMousePosition) is GridHitInfo gridHitInfo && gridHitInfo.HitTest == GridHitTest.Row && gridView.GetRow(gridHitInfo.RowHandle) is Domain.Entities.OutgoingInvoice { BudgetPostPriceDifferFromPrev: true })
		{
			// The tooltip id joins the hit type and row handle, so each row gets its own tooltip
			// object.
			e.Info = new ToolTipControlInfo(gridHitInfo.HitTest.ToString() + gridHitInfo.RowHandle, Properties.Resources.BudgetPostPriceChanged);
		}
		if (e.SelectedControl == GridControl_OutgoingInvoiceItem && !GridControl_OutgoingInvoiceItem.IsDisposed && GridControl_OutgoingInvoiceItem.GetViewAt(e.ControlMousePosition) is BandedGridView bandedGridView && bandedGridView.CalcHitInfo(e.ControlMousePosition) is BandedGridHitInfo bandedGridHitInfo)
		{
			switch (bandedGridHitInfo.HitTest)
			{
				case BandedGridHitTest.Row:
				{
					if (bandedGridView.GetRow(bandedGridHitInfo.RowHandle) is OutgoingInvoiceItem outgoingInvoiceItem && IsPostDisputed(outgoingInvoiceItem.BudgetId))
					{
						e.Info = new ToolTipControlInfo(bandedGridHitInfo.HitTest.ToString() + bandedGridHitInfo.RowHandle, Properties.Resources.PostHasDisputedMeasurements);
					}
					break;
				}
				case BandedGridHitTest.RowCell:
				{
					if (bandedGridHitInfo.Column == colIsCompleted && bandedGridView.GetRow(bandedGridHitInfo.RowHandle) is OutgoingInvoiceItem completedItem && completedItem.Completed.HasValue)
					{
						DateTime completed = completedItem.Completed.Value;
						// Completion date and user are shown only when `Completed` has a value.
						// The user name is looked up by id through the command.
						string userName = await _command.GetUserNameByIdAsync(completedItem.CompletedByUserId);
						// The `d` format writes the short date pattern of the current culture.
						e.Info = new ToolTipControlInfo($"{bandedGridHitInfo.HitTest}{bandedGridHitInfo.RowHandle}", $"{completed:d} {userName}");
					}
					break;
				}
			}
		}
	}
}
