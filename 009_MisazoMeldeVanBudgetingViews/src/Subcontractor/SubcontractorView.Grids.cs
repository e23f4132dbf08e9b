/*
 * Handles the grid and binding-source events of a view that edits tenders, their workers and their
 * subcontractors. New tender and subcontractor objects are built when rows are added, and tenders,
 * workers and subcontractors are saved as their rows are added, edited or validated. Each save
 * runs between RaiseListChangedEvents(false) and a finally that sets it back to true, so
 * notifications come back even if the save throws. Shared state links the handlers: _copyTender is
 * set by the copy button and consumed by AddingNew, _loadedTenders records tenders already loaded
 * on selection, and _infoRepos caches cell editors. Changing the focused tender or subcontractor
 * refreshes the dependent offers, evaluation and document views, and the lookup editors are
 * filtered just before they open.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Module.Views.CreateCustomer;
using Misazo.MeldeVan.Domain.Extensions;
using FocusedRowChangedEventArgs = DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor;

/// <summary>
/// View for handling Subcontractor and Tender
/// </summary>
public partial class SubcontractorView : UserControlWithProgressBar, ISubcontractorView {
    #region Methods

    /// <summary>
    /// Builds the object for a new tender row when AddNewRow runs through AddTender. The tender
    /// starts as Draft and Standard, with its own new description Text, and each id comes from
    /// Guid.CreateVersion7.
    /// </summary>
    private void bindSrcTender_AddingNew(object sender, AddingNewEventArgs e) {
        Domain.Entities.Tender newObject = new() {
            Id = Guid.CreateVersion7(),
            TenderStatus = Domain.Enums.TenderStatus.Draft,
            TenderType = Domain.Enums.TenderType.Standard,
            DescriptionText = new Domain.Entities.Text {
                Id = Guid.CreateVersion7(),
            },
        };

        // If copy clipboard data, initialize data from selected object...
        if (_copyTender) {
            // The flag is cleared before CurrentTender is checked, so one copy request is used by
            // one new row only; with no current tender the row just stays blank.
            _copyTender = false;
            if (CurrentTender is { } tenderToCopy) {
                newObject.DeliveryAddress = tenderToCopy.DeliveryAddress;
                newObject.Place = tenderToCopy.Place;
                newObject.Zip = tenderToCopy.Zip;
                newObject.DeliveryDeadline = tenderToCopy.DeliveryDeadline;
                newObject.OfferDeadline = tenderToCopy.OfferDeadline;
                newObject.WorkerId = tenderToCopy.WorkerId;

                // Only the description contents are copied into the new Text entity, so the two
                // tenders keep separate Text records with different ids.
                newObject.DescriptionText.Plain = tenderToCopy.DescriptionText.Plain;
                newObject.DescriptionText.Rtf = tenderToCopy.DescriptionText.Rtf;
            }
        }
        // The key is set after the optional copy; the Text id was fixed at construction, so it is
        // the same in both paths.
        newObject.DescriptionTextId = newObject.DescriptionText.Id;

        // Applies the tender user schema's JSON properties before the object is handed to the
        // binding source as e.NewObject.
        newObject.AddJsonProperties(TenderUserSchema);
        e.NewObject = newObject;
    }

    /// <summary>
    /// Saves tenders as the bound list changes; only ItemAdded and ItemChanged save, and any other
    /// change type goes straight to EnableControls.
    /// </summary>
    private async Task bindSrcTender_ListChangedAsync(object? sender, ListChangedEventArgs e) {
        BindingSource bindSrc = (BindingSource)sender!;

        // With no data source bound the handler returns before EnableControls runs.
        IEnumerable<Domain.Entities.Tender>? currentList = (IEnumerable<Domain.Entities.Tender>?)bindSrc.DataSource;
        if (currentList is null) {
            return;
        }

        switch (e.ListChangedType) {
            case ListChangedType.ItemAdded:
                // Moves the position to the added row so it becomes Current before it is saved.
                bindSrc.Position = e.NewIndex;

                // Suspends list change notifications during the awaited save so that changes made
                // while saving do not re-enter this handler.
                RaiseListChangedEvents(false);
                try {
                    // The added tender is taken by NewIndex from the list rather than from
                    // Current.
                    await _command.SaveTenderAsync(currentList!.ElementAt(e.NewIndex));
                } finally {
                    RaiseListChangedEvents(true);
                }

                break;
            case ListChangedType.ItemChanged:
                RaiseListChangedEvents(false);
                try {
                    // For an edit the saved tender is Current, which is the row being edited.
                    await _command.SaveTenderAsync((Domain.Entities.Tender)bindSrc.Current!);
                } finally {
                    RaiseListChangedEvents(true);
                }

                // when typing the tender's name in the Tender gridview - this button still too slow in it's apperance - this helps
                bindSrcTender.ResetBindings(false);
                break;
        }

        // Runs after both handled cases and after any unhandled change type.
        EnableControls();
    }

    private void bindSrcSubcontractor_AddingNew(object? sender, AddingNewEventArgs e) {
        // Without a focused tender no NewObject is supplied, so no tender id is set here.
        if (CurrentTender is null) {
            return;
        }

        Domain.Entities.Subcontractor newObject = new() {
            Id = Guid.CreateVersion7(),
            TenderId = CurrentTender.Id,
        };
        // The new subcontractor is tied to the current tender through TenderId and then gets the
        // subcontractor user schema's JSON properties.
        newObject.AddJsonProperties(SubcontractorUserSchema);
        e.NewObject = newObject;
    }

    private async Task bindSrcWorker_ListChangedAsync(object? sender, ListChangedEventArgs e) {
        BindingSource bindSrc = (BindingSource)sender!;

        switch (e.ListChangedType) {
            // Added workers only become the current item and are not saved here; only edits are
            // saved.
            case ListChangedType.ItemAdded:
                bindSrc.Position = e.NewIndex;
                break;
            case ListChangedType.ItemChanged:
                RaiseListChangedEvents(false);
                try {
                    // Saves the edited worker while list change notifications are suspended.
                    await _command.SaveWorkerAsync((Domain.Entities.Worker)bindSrc.Current!);
                } finally {
                    RaiseListChangedEvents(true);
                }

                break;
        }
    }

    private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e) {
        // Supplies a tooltip only over tender grid rows whose tender has IsCorrupted set;
        // everywhere else e.Info is left unset. A disposed grid is skipped.
        if (e.SelectedControl == grdcTender && !grdcTender.IsDisposed) {
            if (grdcTender.GetViewAt(e.ControlMousePosition) is GridView view) {
                GridHitInfo? info = view.CalcHitInfo(e.ControlMousePosition);
                if (info is not null && info.HitTest == GridHitTest.Row) {
                    if (view.GetRow(info.RowHandle) is Domain.Entities.Tender { IsCorrupted: true }) {
                        // The tooltip object key joins the hit test name and the row handle, for
                        // example "Row3" for row handle 3, so each row gets its own key; the text
                        // shown comes from the resource.
                        string toolTip = info.HitTest.ToString() + info.RowHandle;

                        e.Info = new ToolTipControlInfo(toolTip, Properties.Resources.TenderPostRequireReview);
                    }
                }
            }
        }
    }

    private async Task grdvTender_FocusedRowChangedAsync(object sender, FocusedRowChangedEventArgs e) {
        BindingSource bindSrc = (BindingSource)((GridView)sender).DataSource;
        Domain.Entities.Tender? tender = bindSrc.Current as Domain.Entities.Tender;

        if (tender is not null) {
            // HashSet.Add returns false for an id already in the set, so the selection load with
            // progress bar runs only the first time a tender is focused.
            if (_loadedTenders.Add(tender.Id)) { // true - follders loaded from selection
                await WithProgressBarAsync(() => _command.SelectedTenderChangedAsync(tender));
            }

            // Keeps the tender's own worker in every case, plus any other worker whose first name
            // is not "Slettet ansatt" and whose ActualDate is null or today or later. Example: a
            // worker with yesterday's ActualDate is hidden unless assigned to this tender.
            if (Workers is not null) {
                bindSrcWorker.DataSource = Workers
                    .Where(p => p.Id == tender.WorkerId ||
                                (p.Firstname != "Slettet ansatt" && (p.ActualDate is null || p.ActualDate >= DateTime.Now.Date)))
                    .ToList();
                BindWorkerData();
            }
        }

        // Runs even when no tender is current, in which case null is passed on.
        await UpdateViewAsync(tender);

        // update the documents view to reference the newly selected tender.
        if (_tenderDocumentsView is not null) {
            // The two document views get the same tender id and opposite boolean arguments.
            await _tenderDocumentsView.LoadDocumentsAsync(CurrentTender?.Id, false);
        }

        // update the order documents view to reference the newly selected tender.
        if (_tenderOrderDocsView is not null) {
            await _tenderOrderDocsView.LoadDocumentsAsync(CurrentTender?.Id, true);
        }

        // The offers view follows whichever subcontractor is current after the tender change.
        await _offersView!.SetSubcontractorAsync(CurrentSubcontractor);
    }

    private void GrdvTender_CustomDrawCell(object? sender, RowCellCustomDrawEventArgs e) {
        // Tenders with HasWinner are drawn with red text in every cell.
        if (((GridView)sender!).GetRow(e.RowHandle) is Domain.Entities.Tender { HasWinner: true }) {
            e.Appearance.ForeColor = Color.Red;
        }
    }

    /// <summary>
    /// Opens the cell editor as soon as focus moves to another column.
    /// </summary>
    private void grdvTender_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e) {
        ((GridView)sender!).ShowEditor();
    }

    private void grdvTender_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e) {
        // colAddition holds a Guid; it is shown as the Fullname of the matching Additions entry,
        // or as null when the value is null or has no match.
        if (e.Column == colAddition) {
            e.DisplayText = e.Value is not null ?
                Additions!.FirstOrDefault(p => p.Id == (Guid)e.Value!)?.Fullname :
                default;
        }
    }

    /// <summary>
    /// Row validation is also where subcontractors are saved. A row without CustomerId fails
    /// validation, gets a column error on the customer column and is not saved.
    /// </summary>
    private async Task grdvSubcontractor_ValidateRowAsync(object sender, ValidateRowEventArgs e) {
        GridView view = (GridView)sender;

        Domain.Entities.Subcontractor? sub = (Domain.Entities.Subcontractor?)e.Row;
        if (sub is null) {
            return;
        }

        if (!sub.CustomerId.HasValue) {
            e.Valid = false;
            view.SetColumnError(view.Columns.ColumnByName(colCustomerID.Name), Properties.Resources.CustomerRequired);
        } else {
            // Whether the row is new is recorded before the save, so the post-save steps can use
            // it after the await.
            bool added = false;
            if (sub.IsAdded()) {
                added = true;
                _offersView!.UpdateOffers();
            }

            // update evaluation view if customer changed
            if (sub.IsAdded() || sub.IsModified(c => c.CustomerId)) {
                _evaluationView!.LoadSubcontractors();
            }

            RaiseListChangedEvents(false);
            try {
                await WithProgressBarAsync(() => _command.SaveSubcontractorAsync(sub));
            } finally {
                RaiseListChangedEvents(true);
            }

            // For a new subcontractor the offers view is pointed at it only once the save has
            // finished.
            if (added) {
                await _offersView!.SetSubcontractorAsync(sub);
                EnableControls();
            }
        }
    }

    private void grdvSubcontractor_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) {
        GridView view = (GridView)sender;
        Domain.Entities.Subcontractor? sub = view.GetRow(e.RowHandle) as Domain.Entities.Subcontractor;

        // The focused row is drawn white on royal blue.
        if (e.RowHandle == view.FocusedRowHandle) {
            e.Appearance.BackColor = Color.RoyalBlue;
            e.Appearance.ForeColor = Color.White;
        }

        if (sub is not null) {
            // A subcontractor with any winning offer revision is drawn bold, in red, or in pale
            // red (255, 204, 204) on the focused row's blue background.
            if (sub.OfferRevision.Any(p => p.IsWinner)) {
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                e.Appearance.ForeColor = e.RowHandle == view.FocusedRowHandle ? Color.FromArgb(255, 204, 204) : Color.Red;
            }
        }
    }

    private async Task grdvSubcontractor_FocusedRowObjectChangedAsync(object sender, FocusedRowObjectChangedEventArgs e) {
        // A negative row handle clears the offers view by passing null.
        await _offersView!.SetSubcontractorAsync(e.RowHandle >= 0 ? CurrentSubcontractor : null);
        EnableControls();
    }

    private void grdvSubcontractor_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e) {
        object? row = e.Row;
        // The e-mail columns read and write through the shared customer list: getting returns the
        // Email of the matching customer or contact person, and setting writes the edited value
        // onto that customer or person, not onto the subcontractor. Rows without the matching id
        // do nothing.
        if (row is Domain.Entities.Subcontractor sub) {
            // We need as of now access to the full customer list.
            ICustomerList customerList = _command.GetCustomerList();

            if (e.Column == colCustomerEmail) {
                if (sub.CustomerId.HasValue) {
                    if (e.IsGetData) {
                        e.Value = customerList.BindingList.FirstOrDefault(p => p.Id == sub.CustomerId)?.Email;
                        return;
                    } else if (e.IsSetData) {
                        if (customerList.BindingList.FirstOrDefault(p => p.Id == sub.CustomerId) is { } customer) {
                            // A value that is not a string is stored as null.
                            customer.Email = e.Value as string;
                            EnableControls();
                        }
                    }
                }
            } else if (e.Column == colContactPersionEmail) {
                if (sub.CustomerContactPersonId.HasValue) {
                    if (e.IsGetData) {
                        e.Value = customerList.PersonBindingList.FirstOrDefault(p => p.Id == sub.CustomerContactPersonId)?.Email;
                        return;
                    } else if (e.IsSetData) {
                        if (customerList.PersonBindingList.FirstOrDefault(p => p.Id == sub.CustomerContactPersonId) is { } customer) {
                            customer.Email = e.Value as string;
                            EnableControls();
                        }
                    }
                }
            }
        }
    }

    private void grdvSubcontractor_CustomRowCellEdit(object? sender, CustomRowCellEditEventArgs e) {
        if (e.Column == colHasDocs) {
            if (grdvSubcontractor.GetRow(e.RowHandle) is Domain.Entities.Subcontractor sub) {
                // b is a bit mask of info flags, here only 1 for documents, and _infoRepos caches
                // one editor per mask so rows with the same flags share it. Example: a row with
                // documents gives b = 1 and one glyph button tagged "document" using its icon from
                // _infoIcons; a row without gives b = 0 and an editor with no buttons.
                byte b = 0;
                List<string> lst = [];

                if (sub.HasDocuments) {
                    b += 1;
                    lst.Add("document");
                }

                if (!_infoRepos.TryGetValue(b, out RepositoryItemButtonEdit? repo)) {
                    repo = new RepositoryItemButtonEdit { TextEditStyle = TextEditStyles.HideTextEditor };
                    repo.Buttons.Clear();

                    lst.ForEach(i => {
                        EditorButton info = new() {
                            Kind = ButtonPredefines.Glyph,
                            Tag = i,
                            ImageOptions = { Image = _infoIcons[i] },
                        };

                        repo.Buttons.Add(info);
                    });
                    _infoRepos.Add(b, repo);
                }

                e.RepositoryItem = repo;
            }
        }
    }

    private void grdvSubcontractor_ShownEditor(object? sender, EventArgs e) {
        GridView view = (GridView)sender!;
        BindingSource bindSrc = (BindingSource)view.DataSource;
        // The current subcontractor is used only when a real row (handle 0 or more) has focus.
        Domain.Entities.Subcontractor? sub = view.FocusedRowHandle >= 0 ? bindSrc.Current as Domain.Entities.Subcontractor : null;

        // Filter out the contact persons depending on the selected customer.
        if (view.FocusedColumn.FieldName == $"{nameof(Domain.Entities.Subcontractor.CustomerContactPersonId)}") {
            ((RepositoryItemLookUpEdit)((LookUpEdit)view.ActiveEditor!).Properties!).DataSource =
                sub is null || sub.CustomerId is null || view.FocusedRowHandle < 0 ?
                new List<Domain.Entities.CustomerContactPerson>() : // Set to no data
                _command.GetCustomerList().PersonBindingList.Where(p =>
                    p.CustomerId == sub.CustomerId.Value && (p.Firstname != "Slettet kontakt" || p.Id == sub.CustomerContactPersonId))
                    .ToList(); // Exit customers data.
        } else if (view.FocusedColumn == colCustomerID) {
            // Hides customers used by any subcontractor in the list, inactive ones and those named
            // "Slettet kontakt", but keeps the row's own customer so its value still has an entry.
            if (view.ActiveEditor is GridLookUpEdit gridLoupEdit) {
                // Get all existing customers.
                Guid?[] selectedKeys = Subcontractors?
                    .Select(p => p.CustomerId)
                    .ToArray() ?? Array.Empty<Guid?>();

                // Get all existing customers and filter out the existing ones and/or deleted.
                gridLoupEdit.Properties.DataSource = _command.GetCustomerList().BindingList
                    .Where(p => (p.Name != "Slettet kontakt" && !selectedKeys.Contains(p.Id) && p.IsActive) || p.Id == sub?.CustomerId)
                    .ToList();
            }
        }
    }

    private Task grdvSubcontractor_KeyUpAsync(object sender, KeyEventArgs e) {
        GridView view = (GridView)sender;

        // Delete on a real row starts the delete; any other key returns a completed task.
        if (e.KeyCode == Keys.Delete && view.FocusedRowHandle >= 0) {
            return TryDeleteFocusedSubcontractorAsync();
        }

        return Task.CompletedTask;
    }
    #endregion

    #region Events Subscribers

    // Adds a new tender in Tender GridView
    private void btnEmptyTender_ItemClick(object sender, ItemClickEventArgs e) {
        AddTender();
    }

    private void btnCopyTender_ItemClick(object sender, ItemClickEventArgs e) {
        // The flag is read by bindSrcTender_AddingNew when AddTender's AddNewRow raises it.
        _copyTender = true;
        AddTender();
    }

    private void AddTender() {
        // Adds the row, moves focus to the name editor and refreshes the tender bindings.
        grdvTender.AddNewRow();
        editName.Focus();
        bindSrcTender.ResetBindings(false);
    }

    // The editor cell button for creating new customer.
    private void rpiEditCustomer_ButtonClick(object? sender, ButtonPressedEventArgs e) {
        // Only the Plus button opens the create-customer dialog, which is disposed by the using.
        // Its Shown handler sets the customer to the supplier category before the user edits it.
        if (e.Button.Kind == ButtonPredefines.Plus) {
            using ICreateCustomerView dlg = _command.GetCreateCustomerView();
            dlg.Shown += new EventHandler((_, _) => {
                // We're certain it's a supplier
                dlg.Customer.CustomerCategoryId = Domain.Entities.CustomerCategory.SupplierCategoryId;
            });

            if (dlg.Show() == DialogResult.OK && dlg.Customer is not null) {
                // With no focused row a new row is added, so CurrentSubcontractor exists to
                // receive the customer.
                if (grdvSubcontractor.FocusedRowHandle < 0) {
                    grdvSubcontractor.AddNewRow();
                }

                // Need to refresh the current edit row manually...
                bindSrcSubcontractor.ResetBindings(false);

                // Assign the new customer.
                CurrentSubcontractor!.Customer = dlg.Customer;
                CurrentSubcontractor.CustomerId = dlg.Customer.Id;

                // Assign the new customer contact person if created.
                if (dlg.CustomerContactPerson is not null) {
                    CurrentSubcontractor.CustomerContactPerson = dlg.CustomerContactPerson;
                    CurrentSubcontractor.CustomerContactPersonId = dlg.CustomerContactPerson.Id;
                } else {
                    CurrentSubcontractor.CustomerContactPerson = default;
                    CurrentSubcontractor.CustomerContactPersonId = default(Guid?);
                }
                // Closes the cell editor and commits the row with the new values.
                grdvSubcontractor.CloseEditor();
                grdvSubcontractor.UpdateCurrentRow();
            }
        }
    }

    // The event is when a new customer is selected.
    private void RpiEditCustomer_Closed(object? sender, ClosedEventArgs e) {
        // Only a normal close, where a customer was picked, clears the row's contact person, since
        // it may belong to the previous customer; bindings are reset before and after the row is
        // committed.
        if (e.CloseMode == PopupCloseMode.Normal) {
            // Need to refresh the current edit row manually...
            bindSrcSubcontractor.ResetBindings(false);

            // Remove existing contact person...
            if (CurrentSubcontractor is not null) {
                CurrentSubcontractor.CustomerContactPerson = default;
                CurrentSubcontractor.CustomerContactPersonId = default(Guid?);
            }

            grdvSubcontractor.CloseEditor();
            grdvSubcontractor.UpdateCurrentRow();

            // Need to refresh the current edit row manually...
            bindSrcSubcontractor.ResetBindings(false);
        }
    }

    // The editor cell button for creating new customer contact person.
    private async Task rpiEditCustomerContactPerson_ButtonClickAsync(object? sender, ButtonPressedEventArgs e) {
        // Plus opens the contact person dialog for the current subcontractor, titled with its
        // customer's name. The callback passed to Show creates a new contact person for that
        // customer and throws if the subcontractor has no customer.
        if (e.Button.Kind == ButtonPredefines.Plus) {
            if (CurrentSubcontractor is not null) {
                using IEditCustomerContactPersonView dlg = _command.GetEditCustomerContactPersonView();
                dlg.Shown += new EventHandler((_, _) => {
                    if (CurrentSubcontractor.Customer is not null) {
                        dlg.Title = $"{CurrentSubcontractor.Customer.Name} - {dlg.Title}";
                    }
                });

                // The result is used only on OK with a returned person that is also found in the
                // shared PersonBindingList; the list's instance is the one assigned to the row.
                if (dlg.Show((Func<Domain.Entities.CustomerContactPerson, Task>)(_ => {
                        ArgumentNullException.ThrowIfNull(CurrentSubcontractor.Customer);

                        return _command.NewCustomerContactPersonAsync((Domain.Entities.Customer)CurrentSubcontractor.Customer);
                    })) == DialogResult.OK &&
                        dlg.CustomerContactPerson is not null &&
                        _command.GetCustomerList().PersonBindingList.FirstOrDefault(p => p.Id == dlg.CustomerContactPerson.Id) is
                            Domain.Entities.CustomerContactPerson existsNewContactPerson) {
                    // If the added edit key become the first in the list, we need to make sure the list is up to date before force change the editors edit value.
                    // Up-to-date contact persons...
                    bindSrcSubcontractor.ResetBindings(false);

                    // Close the edit cell editor, restore the original value.
                    grdvSubcontractor.CloseEditor();
                    grdvSubcontractor.UpdateCurrentRow();

                    // Need to refresh the current edit row manually...
                    bindSrcSubcontractor.ResetBindings(false);

                    // Force the editor change to the new selected value
                    CurrentSubcontractor.CustomerContactPerson = existsNewContactPerson;
                    // The row is set to the new person after the editor is closed and committed,
                    // so the closed editor's old value does not overwrite it.
                    CurrentSubcontractor.CustomerContactPersonId = existsNewContactPerson.Id;

                    EnableControls();
                } else {
                    // Need to refresh the current edit row manually...
                    bindSrcSubcontractor.ResetBindings(false);
                }
            }
        }
    }

    #endregion
}
