/*
 * Handles the subcontractor view's button, tab-header and lookup events, and loads and rebinds
 * tenders. Data comes from `_command` into properties such as Tenders, Workers and Additions.
 * BindTenderAsync then pushes the chosen tender into the description editor, the subcontractor
 * grid and the offers, evaluation and changed-posts child views. After that, EnableControls
 * recomputes enabled and visible state from CanWrite, CurrentTender, CurrentSubcontractor and
 * Tenders. List-changing steps either suspend binding notifications (delete) or reset bindings
 * (tender reload), so the grids see the change as one step.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraRichEdit;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using System.ComponentModel;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Budgeting.Properties;
using Misazo.MeldeVan.Budgeting.Views.PriceRequest;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.Constants;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor;

public partial class SubcontractorView : UserControlWithProgressBar, ISubcontractorView
{
    #region Events

    /// <summary>
    /// Only the Plus button is handled; other button kinds do nothing. If the contact-person dialog
    /// is cancelled, nothing is created or changed.
    /// </summary>
    private async Task editWorker_ButtonClickAsync(object sender, ButtonPressedEventArgs e)
    {
        var edit = (LookUpEdit)sender;
        if (e.Button.Kind == ButtonPredefines.Plus)
        {
            using var dlg = new Module.Views.CreateCustomer.CreateContactPerson();
            dlg.Caption = Resources.AddCustomerPerson;
            if (dlg.Show() == DialogResult.OK)
            {
                var worker = new Worker
                {
                    Id = Guid.CreateVersion7(),
                    Firstname = dlg.Firstname,
                    Lastname = dlg.Lastname,
                    Email = dlg.Email,
                    Phone = dlg.Phone
                };

                // The worker is saved before it touches any local list. If the save throws,
                // Workers, the binding source and the tender stay unchanged.
                await _command.SaveWorkerAsync(worker);

                Workers.Add(worker);
                bindSrcWorker.Add(worker);
                edit.EditValue = worker.Id;
                // Both the navigation property and the key are set, so the tender's Worker and
                // WorkerId agree.
                CurrentTender.Worker = worker;
                CurrentTender.WorkerId = worker.Id;
            }
        }
    }

    private void editWorker_EditValueChanged(object sender, EventArgs e)
    {
        BindWorkerData();
    }

    private async Task btnPrint_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        // set focus at grid tender
        grdvTender.Focus();
        // Revision keys are sent only while the evaluation tab is selected. From any other tab,
        // printing gets null revisions.
        var revisions = xtraTabControl2.SelectedTabPage == tabEvaluation ? _evaluationView.GetSelectedRevisionKeys() : null;
        _offersView.GetPostSortInfo();
        await _command.PrintAsync(CurrentTender, CurrentSubcontractor, revisions);
    }

    private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
    {
        _command.ShowHelp(HelpChapters.Priser);
    }

    private void xtraTabControl2_CustomHeaderButtonClick(object sender, CustomHeaderButtonEventArgs e)
    {
        // Only header buttons tagged "Help" react. Tabs are matched by control name through
        // nameof, so renaming a tab control keeps the match compiling. Tabs not listed show no
        // help.
        if (e.Button.Tag.ToString() == "Help")
        {
            var tabPage = e.ActivePage as XtraTabPage;
            switch (tabPage.Name)
            {
                case nameof(tabSubcontractor):
                    _command.ShowHelp(HelpChapters.Pris_tilbud);
                    break;
                case nameof(tabEvaluation):
                    _command.ShowHelp(HelpChapters.Evaluering);
                    break;
            }
        }
    }

    private void btnFilterPosts_ItemClick(object sender, ItemClickEventArgs e)
    {
        // The clicked item's caption is copied onto the drop-down button, so it shows the active
        // filter. The item's Tag string is the filter key passed to the offers view.
        btnFilterPosts.Caption = e.Item.Caption;
        _offersView.FilterPosts(e.Item.Tag.ToString());
    }

    private void btnSendPriceRequest_ItemClick(object sender, ItemClickEventArgs e)
    {
        // The request view gets every subcontractor of the bound tender and the offers view's
        // current post sorting. The using disposes the view once Show returns.
        using var view = _command.GetPriceRequestView(Subcontractors.ToList(), CurrentTender);
        view.SortInfo = _offersView.GetPostSortInfo();
        view.Show();
    }

    private void btnSendOrder_ItemClick(object sender, ItemClickEventArgs e)
    {
        // Unlike the price request, the order goes only to the focused subcontractor, and the view
        // is switched to send-order mode before it is shown.
        using var view = _command.GetPriceRequestView([CurrentSubcontractor], CurrentTender);
        view.SortInfo = _offersView.GetPostSortInfo();
        view.SetSendOrderMode();
        view.Show();
    }
    #endregion

    public async Task ReloadTendersAsync()
    {
        // The fetch runs under the progress bar, and the result replaces the whole Tenders
        // collection.
        var tendersList = await WithProgressBarAsync(_command.GetTendersAsync, false);
        Tenders = tendersList;
    }

    public async Task RefreshTendersAsync()
    {
        // The order matters: tenders are validated first, then the command is told about the
        // selection, and only then is the view rebound and its controls re-enabled.
        await _command.ValidateTendersAsync(Tenders.ToList());

        await _command.SelectedTenderChangedAsync(CurrentTender);
        await UpdateViewAsync(CurrentTender);
    }

    private async Task UpdateViewAsync(Tender tender)
    {
        await BindTenderAsync(tender);
        EnableControls();
    }

    private async Task LoadDataAsync()
    {
        Workers = await _command.GetWorkersAsync();
        // Additions must be loaded before any tender is bound, because BindTenderAsync resolves
        // tender.Addition from this list.
        Additions = await _command.GetTenderAdditionsAsync();
        Tenders = await _command.GetTendersAsync();
        TenderUserSchema = await _command.GetTenderUserSchemaAsync();
        SubcontractorUserSchema = await _command.GetSubcontractorUserSchemaAsync();
    }

    private void AddCustomerGridFilter()
    {
        // Turns on the filter row of the customer lookup grid. The category and speciality columns
        // get lookup editors that store Id but display Name, each with a clear button.
        repositoryItemGridLookUpEdit1View.OptionsView.ShowAutoFilterRow = true;

        ICustomerList customerList = _command.GetCustomerList();

        var repCatLookup = new RepositoryItemLookUpEdit
        {
            DataSource = customerList.CategoryBindingList,
            ValueMember = "Id",
            DisplayMember = "Name",
            ShowHeader = false
        };

        var repSpecLookup = new RepositoryItemLookUpEdit
        {
            DataSource = customerList.SpecialityBindingList,
            ValueMember = "Id",
            DisplayMember = "Name",
            ShowHeader = false
        };

        repCatLookup.AddClearButton();
        repSpecLookup.AddClearButton();

        repCatLookup.Columns.Add(new LookUpColumnInfo("Name"));
        repSpecLookup.Columns.Add(new LookUpColumnInfo("Name"));
        colCustomerCategory.ColumnEdit = repCatLookup;
        colCustomerSpeciality.ColumnEdit = repSpecLookup;
    }

    /// <summary>
    /// Delete the focused subcontractor if confirmed
    /// </summary>
    private async Task TryDeleteFocusedSubcontractorAsync()
    {
        // Nothing happens in read-only mode. A subcontractor with calculations is refused with an
        // error before any confirmation is asked.
        if (CanWrite)
        {
            var subcontractor = CurrentSubcontractor;
            if (await _command.SubcontractorHasCalculationsAsync(subcontractor))
            {
                this.ShowError(Resources.DeletingOffersNotAllowed);
            }
            else
            {
                if (ShowYesNoWarning(Resources.DeleteSubcontractor))
                {
                    // Notifications are suspended while the subcontractor is removed from both the
                    // tender's collection and the binding source. The finally block turns them
                    // back on even if the delete throws. The grid refresh and evaluation reload
                    // below run only when the delete succeeded.
                    RaiseListChangedEvents(false);
                    try
                    {
                        await _command.DeleteSubcontractorAsync(subcontractor);
                        CurrentTender.Subcontractor.Remove(subcontractor);
                        bindSrcSubcontractor.Remove(subcontractor);
                    }
                    finally
                    {
                        RaiseListChangedEvents(true);
                    }
                    grdvSubcontractor.RefreshData();
                    _evaluationView.LoadSubcontractors();
                }
            }
        }
    }

    private void BindWorkerData()
    {
        // The selected row is null when no worker is chosen. In that case the email and phone
        // editors are disabled.
        var worker = editWorker.GetSelectedDataRow() as Worker;
        bindSrcWorker.SetCurrent(worker);
        editEmail.Enabled = editPhone.Enabled = worker != null;
    }

    private void EnableControls()
    {
        // The addition can be changed only while the tender has no budget rows.
        editAddtion.Enabled = CurrentTender != null && CurrentTender.TenderBudget.Count == 0;
        btnPrint.Enabled = CurrentSubcontractor != null;

        // tender editing is not possible in a read only mode
        btnNewTender.Enabled = CanWrite;

        // if no tenders then show the button for adding first one
        btnFirstTender.Visibility = Tenders.Any() ? BarItemVisibility.Never : BarItemVisibility.Always;
        btnNewTender.Visibility = Tenders.Any() ? BarItemVisibility.Always : BarItemVisibility.Never;
        btnCopyTender.Enabled = Tenders.Any();

        grdvTender.OptionsBehavior.Editable = CanWrite;
        grdvSubcontractor.OptionsBehavior.Editable = CurrentTender != null && CanWrite;

        layoutControl1.Enabled = CanWrite && CurrentTender != null;
        splitContainerControl2.Enabled = Tenders.Any();

        grdcSubcontractor.Enabled = CurrentTender != null;
        _offersView.ToggleControls();

        // Sending an order needs a linked customer, an email on the customer or on its contact
        // person, an order number, and at least one winning offer revision. Example: with customer
        // email "a@b", OrderNr "17" and no winner, the button stays disabled.
        if (CurrentSubcontractor?.CustomerId != null)
        {
            var customer = _command.GetCustomerList().BindingList.FirstOrDefault(c => c.Id == CurrentSubcontractor.CustomerId);
            var customerContactPerson = _command.GetCustomerList().PersonBindingList.FirstOrDefault(c => c.Id == CurrentSubcontractor.CustomerContactPersonId);
            var existEmail = !string.IsNullOrEmpty(customer?.Email) || !string.IsNullOrEmpty(customerContactPerson?.Email);
            btnSendOrder.Enabled = existEmail && !string.IsNullOrEmpty(CurrentSubcontractor.OrderNr) && CurrentSubcontractor.OfferRevision.Any(p => p.IsWinner);
        }
        else
        {
            btnSendOrder.Enabled = false;
        }

        // A null Subcontractors collection counts as empty, so the button is disabled.
        btnSendPriceRequest.Enabled = Subcontractors?.Any() == true;
    }

    private void RaiseListChangedEvents(bool raise)
    {
        // All six binding sources are switched together, so none raises list events while the
        // others are silent.
        bindSrcTender.RaiseListChangedEvents = raise;
        bindSrcSubcontractor.RaiseListChangedEvents = raise;
        bindSrcWorker.RaiseListChangedEvents = raise;
        bindSrcTenderStatus.RaiseListChangedEvents = raise;
        bindSrcTenderType.RaiseListChangedEvents = raise;
        bindSrcVATRate.RaiseListChangedEvents = raise;
    }

    private async Task RefreshTenderAsync(Tender obsolete)
    {
        // The tender is fetched again under the progress bar. The old entry is then located by Id;
        // First throws if it is no longer in Tenders.
        var reloaded = await WithProgressBarAsync(() => _command.ReloadTenderAsync(obsolete), false);
        var toReplace = Tenders.First(p => p.Id == obsolete.Id);
        var i = bindSrcTender.IndexOf(toReplace);
        // Inserting before removing keeps the position. For example, with the old tender at index
        // 2, the reloaded one goes in at 2, the old one shifts to 3 and is then removed, leaving
        // the reloaded tender at 2.
        bindSrcTender.Insert(i, reloaded);
        bindSrcTender.Remove(toReplace);
        bindSrcTender.ResetBindings(false);
        bindSrcTender.ResetCurrentItem();
        grdvTender.RefreshData();
        await BindTenderAsync(reloaded);
        EnableControls();
    }

    private async Task BindTenderAsync(Tender tender)
    {
        if (tender != null)
        {
            // An AdditionId that matches nothing in Additions leaves Addition null.
            tender.Addition = tender.AdditionId != null ?
                Additions.FirstOrDefault(p => p.Id == tender.AdditionId) : null;
            Subcontractors = tender.Subcontractor.AsEnumerable();
            grdvSubcontractor.RefreshData();
            // When DescriptionText is null the rich text is cleared, as it is when no tender is
            // bound.
            if (tender.DescriptionText != null)
            {
                richDescription.RtfText = tender.DescriptionText.Rtf;
            }
            else
            {
                richDescription.RtfText = string.Empty;
            }
        }
        else
        {
            // With no tender, the subcontractor list is emptied and the description cleared. The
            // child views below still receive the null tender so they can clear themselves.
            Subcontractors = new List<Domain.Entities.Subcontractor>();
            richDescription.RtfText = string.Empty;
        }

        await _offersView.SetTenderAsync(tender);
        _evaluationView.LoadTender(tender);
        SetChangedPostsTab(tender);
    }

    private void SetChangedPostsTab(Tender tender = null)
    {
        // Called without an argument, it falls back to CurrentTender, recomputes its IsCorrupted
        // flag from the budget rows and refreshes the tender grid. A passed tender skips this
        // step.
        if (tender == null)
        {
            tender = CurrentTender;
            if (tender != null)
            {
                tender.IsCorrupted = tender.TenderBudget.Any(c => c.IsCorrupted);
            }
            grdvTender.RefreshData();
        }
        _changedPostsView.SetTender(tender);

        // The changed-posts tab is enabled only when the changed-posts view holds tender budgets
        // for the tender.
        tabChangedPosts.PageEnabled = _changedPostsView.HasTenderBudgets();
    }

    protected override void Dispose(bool disposing)
    {
        // Components are disposed only on explicit disposal, never from a finalizer call, and then
        // the base control disposes.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
