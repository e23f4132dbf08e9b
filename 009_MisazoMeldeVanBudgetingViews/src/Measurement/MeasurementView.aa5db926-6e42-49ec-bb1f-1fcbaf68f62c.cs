/*
 * Shows a project's budget posts in an upper grid and, in a lower grid, the measurement items of
 * the focused post or of every visible post, with side panes for descriptions, notes, documents,
 * pictures, sub-quantities, chapters and work codes. Loading and saving go through the injected
 * IMeasurementViewCommand, while the view keeps the loaded Budgets, invoices and measurement
 * objects and rebuilds its binding sources from them. The toolbar filters feed
 * GetMeasurementFilter, whose predicate is used by FilterBudgets to choose posts and by
 * FilterMeasurements to choose items; on a non-empty budget list FilterBudgets ends by calling
 * FilterMeasurements. Saves are wrapped in RaiseListChangedEvents(false) and
 * RaiseListChangedEvents(true), and most are followed by ResetBindings, so the grids refresh once
 * after the command has changed the lists. ViewReadyAsync builds the description panes, runs the
 * first load and only then subscribes the filter editors.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using System.ComponentModel;
using System.Linq.Expressions;
using Misazo.MeldeVan.Budgeting.Views.MeasurementPicture;
using Misazo.MeldeVan.CompositeUI.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Expressions;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.Budgeting.SubQuantities;
using Misazo.MeldeVan.Module.Views.Budgeting.Workcodes;
using Misazo.MeldeVan.Module.Views.Documents.Measurement;
using Misazo.MeldeVan.Module.Views.PostnrEditor;
using GridView = Misazo.MeldeVan.Controls.GridView;


namespace Misazo.MeldeVan.Budgeting.Views.Measurement
{
    [Localization("1fd6bb2f-fcc6-42a4-b6f0-91dac75edf2b")]
    public class MeasurementView : UserControlWithProgressBar, IMeasurementView
    {
        private readonly ILayoutManager _layoutManager;
        private IMeasurementViewCommand _command;
        /// <summary>
        /// Measurement-item columns that may be edited at all; CanEditMeasurementItemField then
        /// narrows them further per item, except for the status and second sequence columns, which
        /// it decides before looking at this array.
        /// </summary>
        private readonly GridColumn[] _editableMeasurementCols;
        /// <summary>
        /// Sentinel id that the object filter uses for "no measurement object" and the invoice
        /// filter uses for "not invoiced"; GetMeasurementFilter turns it into a null check instead
        /// of an id match.
        /// </summary>
        private readonly Guid _unspecifiedObjectId = new("00000000-0000-0000-0000-000000000001");
        /// <summary>
        /// Cache of info-cell editors keyed by the icon bit mask built in
        /// gvMeasurementItem_CustomRowCellEdit, so items with the same combination of icons share
        /// one editor instead of creating one per row or per repaint.
        /// </summary>
        private readonly Dictionary<byte, RepositoryItemButtonEdit> _infoRepos = new();
        /// <summary>
        /// Value of the "all measurement objects" entry; GetMeasurementFilter skips the object
        /// criterion when the selected array contains Guid.Empty.
        /// </summary>
        private readonly Guid[] _allObjectsId = new[] { Guid.Empty };
        /// <summary>
        /// Set by SetAdditionAsync when the current addition has a next version; it blocks writing
        /// through CanWrite without touching the stored permission.
        /// </summary>
        private bool _readOnlyAddition = false;
        /// <summary>
        /// Icon per info-button tag; the keys must match the strings added to the icon list in
        /// gvMeasurementItem_CustomRowCellEdit and the tag checked in btnInfo_ButtonClick.
        /// </summary>
        private readonly Dictionary<string, Image> _measurementIcons = new()
        {
            { "connected", Images.Properties.Resources.gemini_connected_16x16 },
            { "document", Images.Properties.Resources.attachment_16x16 },
            { "geolocation", Images.Properties.Resources.geopoint_16x16 },
            { "disputed", Images.Properties.Resources.warning_16x16 }
        };
        /// <summary>
        /// Tooltip per info-button tag, with the same keys as _measurementIcons; a tag missing here
        /// would throw when the info editor is built.
        /// </summary>
        private readonly Dictionary<string, string> _measurementTips = new()
        {
            { "connected", Properties.Resources.GeminiConnected },
            { "document", Properties.Resources.HasAttachmentsNotes },
            { "geolocation", Properties.Resources.GeoLocation },
            { "disputed", MeasurementStatus.Disputed.GetName() }
        };
        /// <summary>
        /// Every budget post loaded by the last LoadDataAsync, before the chapter, measurement and
        /// after-closing filters; FilterBudgets binds a filtered copy, so this list stays complete.
        /// </summary>
        private List<Budget> Budgets { get; set; } = new();
        /// <summary>
        /// Chapter chosen in the chapter pane; starts as "all posts", and FilterBudgets reads its
        /// ChapterId and Children.
        /// </summary>
        public SelectedChapterArgs SelectedChapter { get; private set; } = new(PostnrChapter.AllPostsId, Array.Empty<Guid>());
        private BudgetDescription _budgetDescription;
        private ISubQuantitiesView _subQuantitiesView;
        private MeasurementDescription _description;
        private Chat _chat;
        private IMeasurementDocView _docView;
        private IMeasurementItemGalleryView _galleryView;
        private IWorkCodeView _workcodeView;
        /// <summary>
        /// Right-side tabbed dock area used by OpenInRightDock; views opened there are looked up by
        /// type so each type is shown only once.
        /// </summary>
        private readonly DockManagerTabbedWorkspace _rightDock;
        /// <summary>
        /// Original caption of the after-closing toggle, kept so the caption can be restored when
        /// the toggle is released or hidden.
        /// </summary>
        private readonly string _measurementAfterClosingCaption;
        /// <summary>
        /// Original caption of the all-measurements toggle, restored when that toggle is released.
        /// </summary>
        private readonly string _allMeasurementsCaption;
        /// <summary>
        /// Post-number comparer fetched in ViewReadyAsync; while it is null the custom post-number
        /// sort is not handled and the Excel export keeps the post order unsorted.
        /// </summary>
        private BudgetComparer _budgetComparer;
        /// <summary>
        /// Permission from the command as stored by the CanWrite setter; the getter also considers
        /// _readOnlyAddition.
        /// </summary>
        private bool _hasWritePermission = false;
        /// <summary>
        /// Backing list for MeasurementObjects; the object lookup in the item grid and the Excel
        /// export read it directly.
        /// </summary>
        private List<MeasurementObject> _measurementObjects;
        /// <summary>
        /// All invoices from the command; SetBudgetsAsync narrows the filter list to those
        /// referenced by a loaded item, while the invoice-number column looks up any of them.
        /// </summary>
        private List<ListItem> _invoices;

        public void WithCommand(IMeasurementViewCommand command) => _command = command;

        /// <summary>
        /// Writing is allowed only when permission is granted and the addition is not read-only;
        /// the setter stores only the permission and switches editing of the budget grid.
        /// </summary>
        private bool CanWrite
        {
            get => _hasWritePermission && !_readOnlyAddition;
            set
            {
                _hasWritePermission = value;
                gvBudget.OptionsBehavior.Editable = value;
            }
        }

        /// <summary>
        /// Replaces the loaded posts, rebuilds the invoice filter list and reapplies the filters,
        /// then reloads the focused post's details when the focus did not move.
        /// </summary>
        private async Task SetBudgetsAsync(List<Budget> budgets)
        {
            // Captured before rebinding, to tell later whether the focused row changed and so
            // whether the position-changed handler has already run.
            var curRow = gvBudget.FocusedRowHandle;
            Budgets = budgets;
            // Keeps only invoices used by some loaded measurement item, so the filter list never
            // offers an invoice that would match nothing.
            var invoices = _invoices.Where(p => Budgets.Any(b => b.MeasurementItem.Any(m => m.OutgoingInvoiceId == (Guid)p.Value))).ToList();
            // The two sentinel entries go first: Guid.Empty means no invoice filter and
            // _unspecifiedObjectId means items without an invoice.
            invoices.Insert(0, new ListItem { Value = Guid.Empty, Text = Properties.Resources.OutgoingInvoicesOpt });
            invoices.Insert(1, new ListItem { Value = _unspecifiedObjectId, Text = Properties.Resources.NotInvoicedOpt });
            editInvoices.DataSource = invoices;
            // Assigned only when still null, so a user's invoice choice survives reloads and only
            // the first load selects "all invoices".
            filterInvoices.EditValue ??= Guid.Empty;
            FilterBudgets();
            bindSrcBudget.ResetBindings(false);
            // If the focused row handle is the same after rebinding, no position change was
            // raised, so the detail panes and item list are refreshed by calling the handler
            // directly.
            if (curRow == gvBudget.FocusedRowHandle && CurrentBudget != null)
                await BindSrcBudget_PositionChangedAsync(bindSrcBudget, EventArgs.Empty);
        }

        /// <summary>
        /// Setting the list rebinds the object lookup and rebuilds the object filter, in which
        /// objects sharing a name collapse into one entry carrying every id with that name.
        /// </summary>
        private List<MeasurementObject> MeasurementObjects
        {
            get => _measurementObjects;
            set
            {
                _measurementObjects = value;
                bindSrcMeasurementObject.DataSource = value;
                // Example: objects "Wall" with ids A and B and "Roof" with id C give two entries,
                // "Wall" with [A, B] and "Roof" with [C]; picking "Wall" matches items pointing at
                // either A or B.
                var objects = value.
                    GroupBy(p => p.Name).
                    Select(p => new ListItem(p.Key, p.Select(w => w.Id).ToArray())).
                    ToList();
                objects.Insert(0, new ListItem(Properties.Resources.MeasurementObjectsOpt, _allObjectsId));
                objects.Insert(1, new ListItem(Properties.Resources.UnspecifiedOpt, new[] { _unspecifiedObjectId }));
                editObjects.DataSource = objects;
                // Like the invoice filter, set to "all objects" only when no value is chosen yet.
                filterObjects.EditValue ??= _allObjectsId;
            }
        }

        private Budget CurrentBudget => bindSrcBudget.Current as Budget;

        public MeasurementItem CurrentMeasurementItem => bindSrcMeasurementItem.Current as MeasurementItem;

        /// <summary>
        /// Selected budget rows of the upper grid, used for printing and for the export limited to
        /// selected posts.
        /// </summary>
        private List<Budget> SelectedBudgets => gvBudget.GetSelectedRows<Budget>();

        /// <summary>
        /// Wires editors and async handlers only; data is not loaded until ViewReadyAsync.
        /// </summary>
        public MeasurementView(ILayoutManager layoutManager, IMeasurementViewCommand command)
        {
            _layoutManager = layoutManager;
            _command = command;

            InitializeComponent();
            // On disposal the binding sources are detached and the lazily created panes disposed;
            // the null checks cover panes that were never created.
            DisposeWith(() =>
            {
                bindSrcMeasurementItem.DataSource = null;
                bindSrcMeasurementObject.DataSource = null;
                bindSrcMeasurementStatus.DataSource = null;
                bindSrcBudget.DataSource = null;
                _docView?.Dispose();
                _galleryView?.Dispose();
                _chat?.Dispose();
                _description?.Dispose();
            });
            _rightDock = new DockManagerTabbedWorkspace(dockManager1);

            // Context menu entry on the budget grid that opens the read-only work-code view for
            // the focused post.
            gvBudget.AddAsyncContextMenuItem(OpenWorkCodesAsync, Properties.Resources.WorkCodes);
            // The saved layout is applied before the post-number column is hidden, so that column
            // starts hidden whatever the layout holds and is shown only in all-measurements mode.
            layoutManager.ApplyLayout(gvMeasurementItem);
            colMeasurementPostnr.Visible = false;
            // The delete menu entry is enabled by the same rule as the Delete key handler.
            gvMeasurementItem.AddAsyncDeleteMenuItem(() => CanDeleteMeasurementItem(CurrentMeasurementItem), TryDeleteMeasurementItemAsync);
            _editableMeasurementCols = new[]{ colDate, colMeasurementObjectId, colFormula, colQuantity1, colPostTotalQuantity, colMeasurementStatus, colNotes};
            // The first origin entry means no origin filter; GetMeasurementFilter compares the
            // selected text with the other two resource strings, so any text other than those two
            // adds no criterion.
            comboOrigin.Items.AddRange(new object[] { Properties.Resources.MeasurementOriginOpt, Properties.Resources.GeminiConnected, Properties.Resources.AddedManually });
            filterOrigin.EditValue = Properties.Resources.MeasurementOriginOpt;

            // These wrappers run async handlers for events whose delegates return void.
            bindSrcBudget.OnAsyncPositionChanged(BindSrcBudget_PositionChangedAsync);
            bindSrcMeasurementItem.OnAsyncPositionChanged(BindSrcMeasurementItem_PositionChangedAsync);
            btnAddItem.OnAsyncButtonClick(btnAddMeasurementItem_ButtonClickAsync);
            btnGenerateClosing.OnAsyncItemClick(btnGenerateClosing_ItemClickAsync);
            gvMeasurementItem.OnAsyncKeyDown(gvMeasurementItem_KeyDownAsync);
            btnExportXlsx2.OnAsyncItemClick(btnExportXlsx2_ItemClickAsync);
            gvBudget.OnAsyncCellValueChanged(gvBudget_CellValueChangedAsync);
            repositoryObject.OnAsyncButtonClick(repositoryObject_ButtonClickAsync);
            gvMeasurementItem.OnAsyncCellValueChanged(gvMeasurementItem_CellValueChangedAsync);
            repositoryIsMeasurementCompleted.OnAsyncEditValueChanging(repositoryIsMeasurementCompleted_EditValueChangingAsync);

            btnAllMeasurements.OnAsyncItemClick(BtnAllMeasurements_ItemClickAsync);
            // Designer captions are stored here so the toggles can swap to another caption while
            // pressed and restore this one afterwards.
            _measurementAfterClosingCaption = btnMeasAfterClosing.Caption;
            btnMeasAfterClosing.ItemClick += BtnMeasAfterClosing_ItemClick;
            _allMeasurementsCaption = btnAllMeasurements.Caption;
        }

        /// <summary>
        /// Runs once the view is shown: it loads the comparer, fills the status lists, builds the
        /// description panes, loads all data, and only then subscribes to filter changes and
        /// applies the budget grid layout.
        /// </summary>
        protected override async Task ViewReadyAsync()
        {
            // Fetched before the sort handler is attached, so the first custom sort already has a
            // comparer.
            _budgetComparer = await _command.GetBudgetComparerAsync();
            gvBudget.CustomColumnSort += gvBudget_CustomColumnSort;
            var measurementStatuses = MeasurementStatus.Whole.ToMeasurementStatusList();
            bindSrcMeasurementStatus.DataSource = measurementStatuses;
            // The filter list copies the status list and puts MeasurementStatus.Whole in front as
            // the "all statuses" entry, which GetMeasurementFilter ignores.
            var statuses = new List<ListItem>(measurementStatuses);
            statuses.Insert(0, new ListItem { Text = Properties.Resources.MeasurementStatusesOpt, Value = MeasurementStatus.Whole });
            editStatuses.DataSource = statuses;
            filterStatus.EditValue = MeasurementStatus.Whole;
            statusWarning.SuperTip = new SuperToolTip();
            statusWarning.SuperTip.Items.Add(Properties.Resources.DisputedMeasurements);

            // Budget description pane at the bottom of the left side; sub-quantities are created
            // when its dock is first expanded.
            _budgetDescription = new BudgetDescription { Dock = DockStyle.Fill };
            _budgetDescription.DockSubquantities.Expanded += DockSubquantities_Expanded;
            splitContainerControl3.Panel2.Controls.Add(_budgetDescription);

            _description = new MeasurementDescription { Dock = DockStyle.Fill };
            // Saving the item description is triggered when the rich editor validates, which is
            // usually when it loses focus; the subscription is disposed with the view.
            DisposeWith(_description.ItemRichEdit.OnAsyncValidated(richItemDescription_ValidatedAsync));
            _description.DockIntNotes.Expanded += dockIntNotes_Expanded;
            splitContainerControl2.Panel2.Controls.Add(_description);

            _docView = _command.GetDocumentsView();
            _docView.Dock = DockStyle.Fill;
            // No item is current yet at this point, so the document pane starts read-only;
            // LoadCurrentItemAsync sets it again whenever the item changes.
            _docView.ReadOnly = !CanWrite || CurrentMeasurementItem == null;
            await _docView.LoadDocumentsAsync(CurrentMeasurementItem);
            // Writes the pane's file names back to whichever item is current when the event fires,
            // so the documents column shows the new list.
            _docView.Changed += (_, _) => CurrentMeasurementItem.Documents = _docView.GetDocumentFileNames();
            _description.AddDocumentView(_docView);

            _galleryView = _command.GetGalleryView();
            _galleryView.Dock = DockStyle.Fill;
            _galleryView.ReadOnly = !CanEditMeasurementItem(CurrentMeasurementItem);
            await _galleryView.LoadPicturesAsync(CurrentMeasurementItem?.Id);
            // Like the documents handler, copies the picture flag to the item current at event
            // time; the info icons read that flag.
            _galleryView.Changed += (_, _) => CurrentMeasurementItem.HasPictures = _galleryView.HasPictures;
            _description.AddGalleryView(_galleryView);

            // LoadDataAsync runs before SubscribeFilter, so the default filter values set during
            // loading do not each trigger FilterBudgets.
            await LoadDataAsync();

            if (await _command.IsGeminiConnectedAsync())
            {
                btnConnectedLink.ImageOptions.Image = Images.Properties.Resources.gemini_connected_16x16;
                btnConnectedLink.SuperTip = new SuperToolTip();
                btnConnectedLink.SuperTip.Items.Add(new ToolTipItem { Text = Properties.Resources.OpenProjectInConnected });
                btnConnectedLink.Visibility = BarItemVisibility.Always;
                // The link button is set up only when the command reports a connection; the click
                // handler asks the command for the contract link at click time and is tied to the
                // view's lifetime.
                AsyncEventHandling.DisposeWhen(btnConnectedLink.OnAsyncItemClick(async (_, _) => OpenLink(await _command.GetContractLinkAsync()), false), this);
            }
            _layoutManager.ApplyLayout(gvBudget);
            SubscribeFilter();

            // Custom reports are loaded under the progress bar and added to the print button's
            // menu, each report also running under the progress bar.
            AsyncEventHandling.DisposeWhen(btnPrint.AddCustomReportsMenu(await WithProgressBarAsync(_command.GetCustomReportsAsync), null, t => WithProgressBarAsync(t)), this);
        }

        /// <summary>
        /// A reload always repeats the full load, including permission, invoices, schema columns
        /// and measurement objects.
        /// </summary>
        public override Task ReloadAsync() => LoadDataAsync();

        /// <summary>
        /// Colours a budget cell by the first matching case: focused or selected, then posts that
        /// already have items, then alternative posts, then optional posts; the quantity cell is
        /// also bold when price-info quantities exist.
        /// </summary>
        private void gvBudget_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (gvBudget.GetRow(e.RowHandle) is Budget budget)
            {
                if (e.RowHandle == gvBudget.FocusedRowHandle || gvBudget.IsRowSelected(e.RowHandle))
                {
                    e.Appearance.BackColor = Color.RoyalBlue;
                    e.Appearance.ForeColor = Color.White;
                }
                else if (budget.MeasurementItem.Count != 0)
                {
                    e.Appearance.BackColor = SystemColors.GradientActiveCaption;
                }
                else if (budget.IsAlternative)
                {
                    e.Appearance.BackColor = Color.DarkBlue;
                    e.Appearance.ForeColor = Color.White;
                }
                else if (budget.IsOptional)
                {
                    e.Appearance.BackColor = Color.LightBlue;
                }
                if (e.Column == colQuantity && budget.PriceInfoQuantities != null)
                {
                    e.Appearance.FontStyleDelta = FontStyle.Bold;
                }
            }
        }

        /// <summary>
        /// Post-number sorting is handed to the domain comparer because the column's sort mode is
        /// custom; until the comparer is loaded the event is left unhandled and the grid sorts in
        /// its own way.
        /// </summary>
        private void gvBudget_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column == colPostNr && _budgetComparer != null)
            {
                e.Handled = true;
                e.Result = _budgetComparer.Compare((Budget)e.RowObject1, (Budget)e.RowObject2);
            }
        }

        /// <summary>
        /// Each row gets the active add button only when items may be added to that post; other
        /// rows get the disabled look-alike editor.
        /// </summary>
        private void gvBudget_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column == colAddMeasurementItem)
            {
                if (gvBudget.GetRow(e.RowHandle) is Budget budget)
                    e.RepositoryItem = CanWrite && CanAddMeasurementItem(budget) ? btnAddItem : btnAddItemDisabled;
            }
        }

        /// <summary>
        /// Blocks editing of the completion check box once a post has an invoiced closing item, and
        /// blocks the add button where no items may be added.
        /// </summary>
        private void gvBudget_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (gvBudget.GetRow(gvBudget.FocusedRowHandle) is not Budget budget) return;

            if (gvBudget.FocusedColumn == colIsMeasurementCompleted)
            {
                if (budget.MeasurementItem.Any(p => p.IsClosing && p.OutgoingInvoiceId.HasValue))
                    e.Cancel = true;
            }

            if (gvBudget.FocusedColumn == colAddMeasurementItem && !CanAddMeasurementItem(budget))
                e.Cancel = true;
        }

        /// <summary>
        /// Checking the completion box closes the measurement without asking; unchecking asks
        /// first, and a "no" cancels the change so the box keeps its value.
        /// </summary>
        private async Task repositoryIsMeasurementCompleted_EditValueChangingAsync(object sender, ChangingEventArgs e)
        {
            if (e.NewValue is not bool b2) return;
            if (b2 || ShowYesNoWarning(Properties.Resources.ConfirmOpenMeasurement, null))
            {
                RaiseListChangedEvents(false);
                try
                {
                    // The command receives the focused post, the new flag and no explicit date;
                    // afterwards the items are refiltered so a closing item that was added or
                    // removed shows up.
                    await _command.CloseMeasurementAsync(CurrentBudget, b2, null);
                }
                finally
                {
                    RaiseListChangedEvents(true);
                }
                FilterMeasurements();
            }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Only columns whose name starts with "dynCol" cause a save of the whole post; changes in
        /// other budget columns are not saved here.
        /// </summary>
        private async Task gvBudget_CellValueChangedAsync(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.Name.StartsWith("dynCol"))
            {
                if (gvBudget.GetRow(e.RowHandle) is Budget budget)
                {
                    RaiseListChangedEvents(false);
                    try
                    {
                        await _command.SaveBudgetAsync(budget);
                    }
                    finally
                    {
                        RaiseListChangedEvents(true);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the unbound item columns: invoice text looked up in _invoices, document names
        /// joined with ", ", and the post number looked up in Budgets.
        /// </summary>
        private void gvMeasurementItem_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.IsGetData)
            {
                if (e.Row is MeasurementItem m)
                {
                    if (e.Column == colInvoiceNr)
                    {
                        // Items without an invoice keep an empty cell; an invoice id missing from
                        // _invoices also gives an empty cell.
                        if (m.OutgoingInvoiceId != null)
                            e.Value = _invoices.FirstOrDefault(p => (Guid?)p.Value == m.OutgoingInvoiceId)?.Text;
                    }
                    else if (e.Column == colDocuments)
                    {
                        e.Value = string.Join(", ", m.Documents);
                    }
                    else if (e.Column == colMeasurementPostnr)
                    {
                        e.Value = Budgets.FirstOrDefault(p => p.Id == m.BudgetId)?.PostNr;
                    }
                }
            }
        }

        /// <summary>
        /// A null measurement object is shown as the "unspecified" text instead of a blank cell.
        /// </summary>
        private void gvMeasurementItem_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == colMeasurementObjectId && e.Value == null)
                e.DisplayText = Properties.Resources.UnspecifiedOpt;
        }

        /// <summary>
        /// Rejects a second sequence number already used by another item of the focused post with
        /// the same first sequence number.
        /// </summary>
        private void gvMeasurementItem_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Example: if the post has items (3,1) and (3,2), entering 2 for another item with
            // first number 3 is invalid, while 2 on an item with first number 4 is accepted.
            if (gvMeasurementItem.FocusedColumn == colSequenceNr2
                && e.Value != null && int.TryParse(e.Value.ToString(), out int newSeqNo)
                && CurrentMeasurementItem != null
                && CurrentBudget.MeasurementItem.Any(p => p.SequenceNr == CurrentMeasurementItem.SequenceNr && p.SequenceNr2 == newSeqNo && p.Id != CurrentMeasurementItem.Id))
            {
                e.Valid = false;
            }
        }

        /// <summary>
        /// Recomputes the item's quantity from the edited field, saves the item, refreshes both
        /// grids, the disputed-status warning and the post summary.
        /// </summary>
        private async Task gvMeasurementItem_CellValueChangedAsync(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == colFormula && e.Value != null)
            {
                try
                {
                    // The formula text is evaluated into the quantity; a null result or any
                    // exception during evaluation leaves quantity 0 instead of leaving the edit
                    // unsaved.
                    CurrentMeasurementItem.Quantity = Formula.Evaluate(e.Value.ToString()) ?? 0;
                }
                catch
                {
                    CurrentMeasurementItem.Quantity = 0;
                }
                // An emptied formula is stored as null, the same as an item entered without a
                // formula.
                if (CurrentMeasurementItem.Formula == string.Empty)
                    CurrentMeasurementItem.Formula = null;
            }
            else if (e.Column == colPostTotalQuantity)
            {
                CurrentMeasurementItem.Formula = null;
                // The running total entered here becomes a quantity by subtracting the previous
                // row's total; for example previous total 40 and entered 55 give quantity 15, and
                // the first row subtracts 0.
                CurrentMeasurementItem.Quantity = CurrentMeasurementItem.PostTotalQuantity - (e.RowHandle > 0 ? (gvMeasurementItem.GetRow(e.RowHandle - 1) as MeasurementItem)?.PostTotalQuantity ?? 0 : 0);
            }
            else if (e.Column == colQuantity1)
            {
                // A quantity typed by hand drops the formula so the two cannot disagree.
                CurrentMeasurementItem.Formula = null;
            }
            else if (e.Column == colMeasurementObjectId)
            {
                // Moving the item to another measurement object resets its previous quantity to 0.
                CurrentMeasurementItem.PreviousQuantity = 0;
            }
            RaiseListChangedEvents(false);
            try
            {
                // The row at the event's handle is saved, which may differ from the current item
                // if focus moved during the edit.
                await _command.SaveMeasurementItemAsync(gvMeasurementItem.GetRow(e.RowHandle) as MeasurementItem, CurrentBudget);
            }
            finally
            {
                RaiseListChangedEvents(true);
            }
            bindSrcBudget.ResetBindings(false);
            bindSrcMeasurementItem.ResetBindings(false);
            CheckStatusWarning();
            _description.CalcSummary(CurrentBudget);
        }

        /// <summary>
        /// Only the Delete key acts; every other key completes at once.
        /// </summary>
        private Task gvMeasurementItem_KeyDownAsync(object sender, KeyEventArgs e)
        {
            return e.KeyCode != Keys.Delete ? Task.CompletedTask : TryDeleteMeasurementItemAsync();
        }

        /// <summary>
        /// Builds, or reuses, an info editor whose buttons show one icon per condition of the item
        /// plus a trailing blank button.
        /// </summary>
        private void gvMeasurementItem_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column == colInfo)
            {
                if (gvMeasurementItem.GetRow(e.RowHandle) is MeasurementItem measurement)
                {
                    // Each condition adds one bit: connected 1, documents or notes 2, location 4,
                    // disputed 8; for example an item with notes that is disputed gets 2 + 8 = 10,
                    // so at most 16 editors are ever built.
                    byte repIndex = 0;
                    List<string> icons = new();
                    if (measurement.GeminiConnectedMeasurementId != null || measurement.ParentId != null)
                    {
                        repIndex++;
                        icons.Add("connected");
                    }
                    if (measurement.HasDocuments || measurement.HasPictures || !string.IsNullOrEmpty(measurement.InternalNotes))
                    {
                        repIndex += 2;
                        icons.Add("document");
                    }
                    if (!string.IsNullOrEmpty(measurement.GeoJsonLocation))
                    {
                        repIndex += 4;
                        icons.Add("geolocation");
                    }
                    if (measurement.MeasurementStatus == MeasurementStatus.Disputed)
                    {
                        repIndex += 8;
                        icons.Add("disputed");
                    }
                    if (!_infoRepos.ContainsKey(repIndex))
                    {
                        var repo = new RepositoryItemButtonEdit
                        {
                            TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor
                        };
                        repo.ButtonClick += btnInfo_ButtonClick;
                        repo.Buttons.Clear();
                        icons.ForEach(i =>
                        {
                            EditorButton eb = new()
                            {
                                Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph,
                                Tag = i,
                                ToolTip = _measurementTips[i],
                                Width = 20
                            };
                            eb.ImageOptions.Image = _measurementIcons[i];
                            repo.Buttons.Add(eb);
                        });
                        // The extra glyph button has no tag and no image, so clicking it does
                        // nothing in btnInfo_ButtonClick.
                        repo.Buttons.Add(new EditorButton { Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph });
                        _infoRepos.Add(repIndex, repo);
                    }
                    e.RepositoryItem = _infoRepos[repIndex];
                }
            }
        }

        /// <summary>
        /// The info column is always allowed to open so its buttons can be clicked; every other
        /// column follows CanEditMeasurementItemField.
        /// </summary>
        private void gvMeasurementItem_ShowingEditor(object sender, CancelEventArgs e)
        {
            var m = gvMeasurementItem.GetRow(gvMeasurementItem.FocusedRowHandle) as MeasurementItem;
            if (gvMeasurementItem.FocusedColumn != colInfo)
                e.Cancel = !CanEditMeasurementItemField(gvMeasurementItem.FocusedColumn, m);
        }

        /// <summary>
        /// When the object lookup opens, it lists one object per name, preferring the object the
        /// item already points to so its current value stays selectable.
        /// </summary>
        private void gvMeasurementItem_ShownEditor(object sender, EventArgs e)
        {
            var gv = (GridView)sender;
            var m = gv.GetRow(gv.FocusedRowHandle) as MeasurementItem;
            if (gv.FocusedColumn == colMeasurementObjectId)
            {
                if (gv.ActiveEditor is LookUpEdit le)
                {
                    // Ordering by "is not the current id" puts the current object first in its
                    // name group; with "Wall" ids A and B and the item on B, B represents "Wall",
                    // otherwise the first listed.
                    le.Properties.DataSource = _measurementObjects.GroupBy(p => p.Name).Select(p => p.OrderBy(w => m?.MeasurementObjectId != w.Id).First()).ToList();
                }
            }
        }

        /// <summary>
        /// Focused and selected rows are drawn highlighted; otherwise cells the item may not edit
        /// get the read-only grey.
        /// </summary>
        private void gvMeasurementItem_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle >= 0 && gvMeasurementItem.RowCount > 0)
            {
                var m = gvMeasurementItem.GetRow(e.RowHandle) as MeasurementItem;
                if (e.RowHandle == gvMeasurementItem.FocusedRowHandle || gvMeasurementItem.GetSelectedRows().Contains(e.RowHandle))
                {
                    e.Appearance.BackColor = Color.RoyalBlue;
                    e.Appearance.ForeColor = Color.White;
                }
                else
                {
                    if (!CanEditMeasurementItemField(e.Column, m))
                        e.Appearance.BackColor = SystemColors.ControlLight;
                }
            }
        }

        /// <summary>
        /// Switches the item grid between the focused post's items and the items of every visible
        /// post.
        /// </summary>
        private async Task BtnAllMeasurements_ItemClickAsync(object sender, ItemClickEventArgs e)
        {
            btnAllMeasurements.Caption = btnAllMeasurements.Down ? Properties.Resources.ShowPostMeasurements : _allMeasurementsCaption;
            if (btnAllMeasurements.Down)
            {
                await WithProgressBarAsync(async () =>
                {
                    // Items of every post that has any are loaded under one progress bar before
                    // the list is refiltered.
                    var budgets = Budgets.FindAll(p => p.MeasurementItem.Count != 0);
                    foreach (var budget in budgets)
                    {
                        await _command.LoadMeasurementItemsAsync(budget);
                    }
                });
                // The post-number column is shown first and made the first sort key, so items
                // group visually by post.
                colMeasurementPostnr.VisibleIndex = 0;
                gvMeasurementItem.SortInfo.Insert(0, colMeasurementPostnr, ColumnSortOrder.Ascending);
            }
            else
            {
                // Turning the mode off hides the post-number column and removes it from grouping
                // and sorting.
                colMeasurementPostnr.Visible = false;
                colMeasurementPostnr.GroupIndex = -1;
                colMeasurementPostnr.SortIndex = -1;
            }
            // Refiltering here rebuilds the item list from the new source, all visible posts or
            // the focused post only.
            FilterMeasurements();
        }

        /// <summary>
        /// Toggles showing only posts with measurements after closing; FilterBudgets hides the
        /// button again when no visible post qualifies.
        /// </summary>
        private void BtnMeasAfterClosing_ItemClick(object sender, ItemClickEventArgs e)
        {
            btnMeasAfterClosing.Caption = btnMeasAfterClosing.Down ? Properties.Resources.ShowAll : _measurementAfterClosingCaption;
            FilterBudgets();
        }

        /// <summary>
        /// Exports the budget grid as shown: column auto width is turned off for a best-fit layout
        /// during the export and turned back on afterwards.
        /// </summary>
        private void btnExportXlsx_ItemClick(object sender, ItemClickEventArgs e)
        {
            var name = _command.GetProjectFileName(Properties.Resources.MeasurementOverview);
            using SaveFileDialog dlg = new()
            {
                FileName = $"{name}.xlsx"
            };
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    gvBudget.OptionsView.ColumnAutoWidth = false;
                    gvBudget.BestFitColumns();
                    using PrintableComponentLink printableComponentLink = new(new PrintingSystem());

                    printableComponentLink.Component = gcBudget;
                    printableComponentLink.CreateDocument(printableComponentLink.PrintingSystem);
                    printableComponentLink.ExportToXlsx(dlg.FileName);
                    gvBudget.OptionsView.ColumnAutoWidth = true;

                    if (ShowYesNoQuestion(Misazo.MeldeVan.Controls.Properties.Resources.DoYouWantOpenFile, null))
                        OpenLink(dlg.FileName);
                }
                catch (Exception ex)
                {
                    // Export or file errors are reported in a message with the exception text
                    // rather than propagated.
                    this.ShowError(string.Format(Properties.Resources.SaveFileSystemError, ex.Message));
                }
            }
        }

        /// <summary>
        /// Builds a measurement list workbook from the export dialog's choices and saves it where
        /// the user chooses.
        /// </summary>
        private async Task btnExportXlsx2_ItemClickAsync(object sender, ItemClickEventArgs e)
        {
            // The dialog starts with the current date filters.
            using var dlg = new ExportXlsx(filterDate1.EditValue as DateTime?, filterDate2.EditValue as DateTime?);
            if (dlg.Show() == DialogResult.OK)
            {
                // Either the selected posts or all loaded posts are used, in both cases only posts
                // that have items, and their items are loaded before composing.
                var budgets = dlg.SelectedPost ? SelectedBudgets.FindAll(p => p.MeasurementItem.Count != 0) : Budgets.FindAll(p => p.MeasurementItem.Count != 0);
                await WithProgressBarAsync(async () =>
                {
                    foreach (var budget in budgets)
                    {
                        await _command.LoadMeasurementItemsAsync(budget);
                    }
                });
                if (_budgetComparer != null)
                    budgets.Sort(_budgetComparer);
                // The predicate starts from PredicateBuilder.New and gains one And per date bound
                // that is given.
                Expression<Func<MeasurementItem, bool>> predicate = PredicateBuilder.New<MeasurementItem>();
                if (dlg.DateFrom != null)
                {
                    var from = dlg.DateFrom.Value;
                    predicate = predicate.And(p => p.Date >= from);
                }
                if (dlg.DateTo != null)
                {
                    // The end date is moved one day on and compared with <, so items anywhere on
                    // the chosen end day are included, assuming the chosen value carries no time.
                    var to = dlg.DateTo.Value.AddDays(1);
                    predicate = predicate.And(p => p.Date < to);
                }
                // Column captions for the workbook come from the visible item columns keyed by
                // field name, leaving out the icon-only info column.
                var dict = gvMeasurementItem.VisibleColumns.Where(p => p != colInfo).ToDictionary(p => p.FieldName, p => p.Caption);

                var doc = _command.GetExcel().ComposeMeasurements(dict, budgets, predicate, _measurementObjects, _invoices, _command.GetProjectName(), dlg.DateFrom, dlg.DateTo);
                try
                {
                    string name = _command.GetProjectFileName(Properties.Resources.MeasurementList);
                    using SaveFileDialog dlg2 = new()
                    {
                        Filter = FileFilters.Xlsx,
                        FileName = name
                    };
                    if (dlg2.ShowDialog() == DialogResult.OK)
                    {
                        await doc.SaveDocumentAsync(dlg2.FileName);
                    }
                }
                catch (Exception ex)
                {
                    this.ShowError(string.Format(Properties.Resources.SaveFileSystemError, ex.Message));
                }
            }
        }

        /// <summary>
        /// Loads the current item into the side panes; in all-measurements mode it also moves the
        /// budget grid to the item's post when that differs.
        /// </summary>
        private async Task BindSrcMeasurementItem_PositionChangedAsync(object sender, EventArgs e)
        {
            await WithProgressBarAsync(LoadCurrentItemAsync);
            if (btnAllMeasurements.Down && CurrentBudget != null && CurrentMeasurementItem != null && CurrentBudget.Id != CurrentMeasurementItem.BudgetId)
            {
                if (bindSrcBudget.DataSource is List<Budget> budgets)
                {
                    // The old focused row is unselected first so it does not stay selected beside
                    // the newly current post.
                    gvBudget.UnselectRow(gvBudget.FocusedRowHandle);
                    bindSrcBudget.SetCurrent(budgets.FirstOrDefault(p => p.Id == CurrentMeasurementItem.BudgetId));
                }
            }
        }

        /// <summary>
        /// Shows the focused post's description, sub-quantities and notes; outside all-measurements
        /// mode it also loads that post's items, refilters them and focuses the last one.
        /// </summary>
        private async Task BindSrcBudget_PositionChangedAsync(object sender, EventArgs e)
        {
            _budgetDescription.DescriptionRtf = await _command.GetBudgetDescriptionAsync(CurrentBudget);
            _subQuantitiesView?.SetBudget(CurrentBudget);
            if (_budgetDescription != null)
                _budgetDescription.MemoIntNotes.Text = _command.GetNotesConverter().ToPlain(CurrentBudget?.Notes, true);
            // In all-measurements mode the item list already spans every visible post, so it is
            // not replaced when the post changes.
            if (!btnAllMeasurements.Down)
            {
                await WithProgressBarAsync(() => _command.LoadMeasurementItemsAsync(CurrentBudget));
                FilterMeasurements();
                gvMeasurementItem.MoveLast();
            }
            _description.CalcSummary(CurrentBudget);
        }

        /// <summary>
        /// All six filter editors route here, and each change refilters posts and then items.
        /// </summary>
        private void FilterChanged(object sender, EventArgs e) => FilterBudgets();

        /// <summary>
        /// The chapter editor is created on first expansion and kept; later expansions only refit
        /// it.
        /// </summary>
        private void dockChapters_Expanded(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
        {
            if (dockChapters.ControlContainer.Controls.Count == 0)
            {
                var editor = _command.GetPostnrEditor();
                editor.Dock = DockStyle.Fill;
                editor.ReadOnly = true;
                editor.ChapterSelected += EditorChapterSelected;
                editor.CreateControl();
                dockChapters.ControlContainer.Controls.Add((Control)editor);
            }
            ((IPostnrEditorView)dockChapters.ControlContainer.Controls[0]).BestFit();
        }

        /// <summary>
        /// The sub-quantities view is created on first expansion and then kept up to date by the
        /// budget position handler.
        /// </summary>
        private void DockSubquantities_Expanded(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
        {
            if (_subQuantitiesView == null)
            {
                _subQuantitiesView = _command.GetSubQuantitiesView();
                _subQuantitiesView.Dock = DockStyle.Fill;
                _subQuantitiesView.HideHeader();
                _budgetDescription.DockSubquantities.ControlContainer.Controls.Add((Control)_subQuantitiesView);
                _subQuantitiesView.SetBudget(CurrentBudget);
            }
        }

        /// <summary>
        /// The notes chat is created on first expansion; afterwards LoadCurrentItemAsync updates
        /// its text and enabled state when the item changes.
        /// </summary>
        private void dockIntNotes_Expanded(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
        {
            if (_chat != null) return;
            _chat = new Chat { Dock = DockStyle.Fill, Enabled = CanEditMeasurementItem(CurrentMeasurementItem), MessagePrefix = _command.GetMessagePrefix, Text = CurrentMeasurementItem?.InternalNotes ?? string.Empty };
            _chat.OnAsyncAdded(_chat_AddedAsync);
            _description.DockIntNotes.ControlContainer.Controls.Add(_chat);
        }

        /// <summary>
        /// Stores the chosen chapter and its child chapter ids, which FilterBudgets uses to keep
        /// matching posts.
        /// </summary>
        private void EditorChapterSelected(object sender, ChapterSelectedArgs args)
        {
            SelectedChapter = new SelectedChapterArgs(args.ChapterId, args.Children);
            FilterBudgets();
        }

        /// <summary>
        /// Creates an item dated now for the focused post, saves it, adds it to the post's list and
        /// then clears the filters so the new item is not hidden.
        /// </summary>
        private async Task btnAddMeasurementItem_ButtonClickAsync(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var budget = CurrentBudget;
            if (budget != null && CanAddMeasurementItem(budget))
            {
                var item = new MeasurementItem { Date = DateTime.Now };
                RaiseListChangedEvents(false);
                try
                {
                    // The item is added to the post's list only after the save returns; if the
                    // save throws, nothing is added and list events are still re-enabled.
                    await _command.SaveMeasurementItemAsync(item, CurrentBudget);
                    CurrentBudget.MeasurementItem.Add(item);
                }
                finally
                {
                    RaiseListChangedEvents(true);
                }
                bindSrcBudget.ResetBindings(false);
                ResetFilter();
                // Focuses the last row and loads it into the side panes, which then open the
                // quantity editor when the item is editable.
                gvMeasurementItem.FocusedRowHandle = gvMeasurementItem.RowCount - 1;
                await WithProgressBarAsync(LoadCurrentItemAsync);
            }
        }

        /// <summary>
        /// The ellipsis button opens the measurement object manager; after OK the objects are
        /// reloaded, and an empty lookup takes the object current in the manager.
        /// </summary>
        private async Task repositoryObject_ButtonClickAsync(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
            {
                using var view = _command.CreateListManager();
                view.Caption = Properties.Resources.MeasurementObjects;
                if (view.Show() == DialogResult.OK)
                {
                    MeasurementObjects = await _command.GetMeasurementObjectsAsync();
                    if (sender is LookUpEdit le && le.EditValue == null && view.CurrentItem != null)
                    {
                        le.EditValue = view.CurrentItem.Id;
                        var focusedRowHandle = gvMeasurementItem.FocusedRowHandle;
                        // The posted value is saved through the cell-changed handler; the row
                        // focus is restored afterwards in case posting moved it.
                        gvMeasurementItem.PostEditor();
                        gvMeasurementItem.FocusedRowHandle = focusedRowHandle;
                    }
                }
            }
        }

        /// <summary>
        /// The grid is focused first, then the selected posts are handed to the command for
        /// printing.
        /// </summary>
        private void btnPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            gvBudget.Focus();
            _command.Print(SelectedBudgets);
        }

        /// <summary>
        /// Offers posts without a closing item, and closes the measurement of each chosen post that
        /// still allows new items, using the date given in the selector.
        /// </summary>
        private async Task btnGenerateClosing_ItemClickAsync(object sender, ItemClickEventArgs e)
        {
            var postsSelected = false;
            var selectedPosts = new List<Budget>();
            var budgets = Budgets.Where(p => p.MeasurementItem.All(w => !w.IsClosing)).ToList();
            var view = _command.GetPostSelectorView(budgets);
            try
            {
                DateTime? measurementDate = null;
                // The event fills the flag, date and list; the check right after Show relies on
                // the event having fired before Show returns.
                view.PostsSelected += (_, args) =>
                {
                    postsSelected = true;
                    measurementDate = args.MeasurementDate;
                    selectedPosts.AddRange(args.Posts);
                };
                view.Show();
                if (postsSelected)
                {
                    RaiseListChangedEvents(false);
                    try
                    {
                        await WithProgressBarAsync(async () =>
                        {
                            // Chosen posts where items can no longer be added are skipped
                            // silently.
                            foreach (var budget in selectedPosts.Where(CanAddMeasurementItem))
                            {
                                await _command.CloseMeasurementAsync(budget, true, measurementDate);
                            }
                        });
                    }
                    finally
                    {
                        RaiseListChangedEvents(true);
                    }
                    bindSrcBudget.ResetBindings(false);
                    ResetFilter();
                    await WithProgressBarAsync(LoadCurrentItemAsync);
                }
            }
            finally
            {
                view?.Dispose();
            }
        }

        /// <summary>
        /// Only the location icon reacts: it opens a map for the current item's GeoJSON with the
        /// command's tile template.
        /// </summary>
        private void btnInfo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Tag as string == "geolocation")
            {
                if (CurrentMeasurementItem?.GeoJsonLocation != null)
                    new GeoJsonMap(CurrentMeasurementItem.GeoJsonLocation, _command.GetTileUriTemplate()).Show();
            }
        }

        /// <summary>
        /// Saves the rich description of the current item when the editor is writable, creating the
        /// text record on first save.
        /// </summary>
        private async Task richItemDescription_ValidatedAsync(object sender, EventArgs e)
        {
            if (!_description.ItemRichEdit.ReadOnly && CurrentMeasurementItem != null)
            {
                if (CurrentMeasurementItem.DescriptionText == null)
                {
                    // A new text record gets a version 7 Guid, and the item's foreign key is set
                    // to the same id so both stay in step.
                    CurrentMeasurementItem.DescriptionText = new Domain.Entities.Text { Id = Guid.CreateVersion7() };
                    CurrentMeasurementItem.DescriptionTextId = CurrentMeasurementItem.DescriptionText.Id;
                }
                CurrentMeasurementItem.DescriptionText.Plain = _description.ItemRichEdit.Text;
                CurrentMeasurementItem.DescriptionText.Rtf = _description.ItemRichEdit.RtfText;
                RaiseListChangedEvents(false);
                try
                {
                    await _command.SaveMeasurementItemDescriptionAsync(CurrentMeasurementItem);
                }
                finally
                {
                    RaiseListChangedEvents(true);
                }
            }
        }

        /// <summary>
        /// Saves the notes typed in the chat onto the current item; blank text, a disabled chat or
        /// no current item saves nothing.
        /// </summary>
        private async Task _chat_AddedAsync(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(_chat.Text) && _chat.Enabled && CurrentMeasurementItem != null)
            {
                CurrentMeasurementItem.InternalNotes = _chat.Text;
                RaiseListChangedEvents(false);
                try
                {
                    await _command.SaveMeasurementItemAsync(CurrentMeasurementItem, CurrentBudget);
                }
                finally
                {
                    RaiseListChangedEvents(true);
                }
            }
        }

        private void btnHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            _command.ShowHelp(HelpChapters.Budgeting_Logs);
        }

        /// <summary>
        /// Switches list-changed notifications of all four binding sources together so a save that
        /// changes several lists does not make the grids redraw midway.
        /// </summary>
        private void RaiseListChangedEvents(bool raise)
        {
            bindSrcBudget.RaiseListChangedEvents = raise;
            bindSrcMeasurementItem.RaiseListChangedEvents = raise;
            bindSrcMeasurementObject.RaiseListChangedEvents = raise;
            bindSrcMeasurementStatus.RaiseListChangedEvents = raise;
        }

        /// <summary>
        /// Subscribes the six filter editors to FilterChanged; must be balanced by
        /// UnsubscribeFilter to avoid double handling.
        /// </summary>
        private void SubscribeFilter()
        {
            filterDate1.EditValueChanged += FilterChanged;
            filterDate2.EditValueChanged += FilterChanged;
            filterInvoices.EditValueChanged += FilterChanged;
            filterObjects.EditValueChanged += FilterChanged;
            filterOrigin.EditValueChanged += FilterChanged;
            filterStatus.EditValueChanged += FilterChanged;
        }

        private void UnsubscribeFilter()
        {
            filterDate1.EditValueChanged -= FilterChanged;
            filterDate2.EditValueChanged -= FilterChanged;
            filterInvoices.EditValueChanged -= FilterChanged;
            filterObjects.EditValueChanged -= FilterChanged;
            filterOrigin.EditValueChanged -= FilterChanged;
            filterStatus.EditValueChanged -= FilterChanged;
        }

        /// <summary>
        /// Resets every filter to its "all" value while unsubscribed, so FilterBudgets runs once at
        /// the end instead of once per editor.
        /// </summary>
        private void ResetFilter()
        {
            UnsubscribeFilter();
            filterDate1.EditValue = null;
            filterDate2.EditValue = null;
            filterInvoices.EditValue = Guid.Empty;
            filterObjects.EditValue = _allObjectsId;
            filterOrigin.EditValue = Properties.Resources.MeasurementOriginOpt;
            filterStatus.EditValue = MeasurementStatus.Whole;
            SubscribeFilter();
            FilterBudgets();
        }

        /// <summary>
        /// Rebuilds the visible post list from Budgets through the chapter filter, the measurement
        /// filter and the after-closing toggle, keeps focus on the same post if possible, then
        /// refilters items.
        /// </summary>
        private void FilterBudgets()
        {
            // With no posts the grid is unbound and the item list is left as it is.
            if (Budgets == null || Budgets.Count <= 0)
            {
                bindSrcBudget.DataSource = null;
                return;
            }
            IEnumerable<Budget> source = Budgets.AsEnumerable();
            // "Without chapter" keeps posts with no chapter, "all posts" keeps everything, and any
            // other chapter keeps posts whose chapter is one of its Children.
            if (SelectedChapter.ChapterId == PostnrChapter.WithoutChapterId)
            {
                source = source.Where(p => p.PostnrChapterId == null);
            }
            else if (SelectedChapter.ChapterId != PostnrChapter.AllPostsId)
            {
                source = source.Where(p => p.PostnrChapterId != null && SelectedChapter.Children.Contains(p.PostnrChapterId.Value));
            }
            var filter = GetMeasurementFilter();
            // With an active measurement filter a post stays only if at least one of its items
            // matches.
            if (filter != null)
                source = source.Where(p => p.MeasurementItem.Any(filter.Compile()));
            var currentId = CurrentBudget?.Id;
            // Visibility of the after-closing toggle is decided before its own filter applies;
            // when no post qualifies the toggle is released and its caption restored.
            if (source.Any(p => p.HasMeasurementAfterClosing))
            {
                btnMeasAfterClosing.Visibility = BarItemVisibility.Always;
            }
            else
            {
                btnMeasAfterClosing.Caption = _measurementAfterClosingCaption;
                btnMeasAfterClosing.Down = false;
                btnMeasAfterClosing.Visibility = BarItemVisibility.Never;
            }
            if (btnMeasAfterClosing.Down)
                source = source.Where(p => p.HasMeasurementAfterClosing);
            bindSrcBudget.DataSource = source.ToList();
            // If rebinding moved focus away from the previous post, the grid looks that post up by
            // Id and refocuses it when found.
            if (currentId != null && CurrentBudget?.Id != currentId)
            {
                int newIndex = gvBudget.LocateByValue(nameof(Budget.Id), currentId);
                if (newIndex > 0)
                {
                    gvBudget.FocusedRowHandle = newIndex;
                }
            }
            gvBudget.MakeRowVisible(gvBudget.FocusedRowHandle);
            FilterMeasurements();
        }

        /// <summary>
        /// Rebinds the item grid with the filtered items of the focused post, or of every visible
        /// post in all-measurements mode, then updates the disputed warning.
        /// </summary>
        private void FilterMeasurements()
        {
            var filter = GetMeasurementFilter();
            // Clearing first drops the previous list, so a null source leaves the grid empty.
            bindSrcMeasurementItem.Clear();
            var items = btnAllMeasurements.Down ? (bindSrcBudget.DataSource as List<Budget>)?.SelectMany(p => p.MeasurementItem).ToList() : CurrentBudget?.MeasurementItem;
            bindSrcMeasurementItem.DataSource = filter != null ? items?.Where(filter.Compile()).ToList() : items?.ToList();
            CheckStatusWarning();
        }

        /// <summary>
        /// Looks at every loaded post, not just the visible ones, so the warning stays even when
        /// filters hide the disputed items.
        /// </summary>
        private void CheckStatusWarning()
        {
            statusWarning.Visibility = Budgets.Any(p => p.MeasurementItem.Any(m => m.MeasurementStatus == MeasurementStatus.Disputed)) ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        /// <summary>
        /// Turns the six filter editors into one item predicate, or null when none of them
        /// restricts anything, so callers can skip filtering.
        /// </summary>
        private Expression<Func<MeasurementItem, bool>> GetMeasurementFilter()
        {
            var predicate = PredicateBuilder.New<MeasurementItem>();
            var hasPredicate = false;
            if (filterDate1.EditValue is DateTime date1)
            {
                hasPredicate = true;
                predicate = predicate.And(p => p.Date >= date1);
            }
            if (filterDate2.EditValue is DateTime date2)
            {
                hasPredicate = true;
                // The end date is exclusive from the next day; an end date of day D keeps items
                // dated before midnight after D.
                predicate = predicate.And(p => p.Date < date2.AddDays(1));
            }
            // Object filter values are id arrays from MeasurementObjects; an array with Guid.Empty
            // means all objects, one with _unspecifiedObjectId means items with no object.
            if (filterObjects.EditValue is Guid[] objectKeys && !objectKeys.Contains(Guid.Empty))
            {
                hasPredicate = true;
                predicate = objectKeys.Contains(_unspecifiedObjectId) ? predicate.And(p => p.MeasurementObjectId == null) : predicate.And(p => p.MeasurementObjectId != null && objectKeys.Contains((Guid)p.MeasurementObjectId));
            }
            // Guid.Empty means all invoices; _unspecifiedObjectId means items without an invoice;
            // any other id must equal the item's invoice id.
            if (filterInvoices.EditValue is Guid invoiceId && invoiceId != Guid.Empty)
            {
                hasPredicate = true;
                predicate = invoiceId == _unspecifiedObjectId ? predicate.And(p => p.OutgoingInvoiceId == null) : predicate.And(p => p.OutgoingInvoiceId == invoiceId);
            }
            // Connected origin means the item has a connected id or a parent; manual means it has
            // neither.
            if (filterOrigin.EditValue as string == Properties.Resources.GeminiConnected)
            {
                hasPredicate = true;
                predicate = predicate.And(p => p.GeminiConnectedMeasurementId != null || p.ParentId != null);
            }
            else if (filterOrigin.EditValue as string == Properties.Resources.AddedManually)
            {
                hasPredicate = true;
                predicate = predicate.And(p => p.GeminiConnectedMeasurementId == null && p.ParentId == null);
            }
            if (filterStatus.EditValue is MeasurementStatus status)
            {
                if (status != MeasurementStatus.Whole)
                {
                    hasPredicate = true;
                    // Statuses are compared as bytes, and MeasurementStatus.Whole adds no
                    // criterion.
                    predicate = predicate.And(p => (byte)p.MeasurementStatus == (byte)status);
                }
            }
            // Returning null rather than an always-true predicate lets FilterBudgets and
            // FilterMeasurements skip compiling and running the filter.
            return hasPredicate ? predicate : null;
        }

        private async Task LoadCurrentItemAsync()
        {
            // Discussion Log
            if (_chat != null)
                _chat.Text = CurrentMeasurementItem?.InternalNotes ?? string.Empty;

            //  Documents
            if(_docView != null)
                await _docView.LoadDocumentsAsync(CurrentMeasurementItem);

            // Pictures
            if (_galleryView != null)
                await _galleryView.LoadPicturesAsync(CurrentMeasurementItem?.Id);

            // rich description
            _description.ItemRichEdit.RtfText = CurrentMeasurementItem?.DescriptionText?.Rtf ?? string.Empty;
            // One rule, CanEditMeasurementItem, drives the description, chat and gallery; the
            // document pane needs only write access and a current item, so it may be writable for
            // an invoiced item.
            var enabled = CanEditMeasurementItem(CurrentMeasurementItem);
            _description.ItemRichEdit.ReadOnly = !enabled;
            if (_chat != null)
                _chat.Enabled = enabled;
            if (_galleryView != null)
                _galleryView.ReadOnly = !enabled;
            if (_docView != null)
                _docView.ReadOnly = !CanWrite || CurrentMeasurementItem == null;

            // For an editable item the quantity cell is focused and its editor opened, so the user
            // can type a value at once.
            if (enabled)
            {
                gvMeasurementItem.Focus();
                gvMeasurementItem.FocusedColumn = colQuantity1;
                gvMeasurementItem.ShowEditor();
            }
        }

        /// <summary>
        /// Deletes the current item only when it is editable and not linked to a connected or
        /// parent measurement, then refreshes the grids, side panes and post summary.
        /// </summary>
        private async Task TryDeleteMeasurementItemAsync()
        {
            if (CanDeleteMeasurementItem(CurrentMeasurementItem))
            {
                RaiseListChangedEvents(false);
                try
                {
                    await _command.DeleteMeasurementItemAsync(CurrentBudget, CurrentMeasurementItem);
                }
                finally
                {
                    RaiseListChangedEvents(true);
                }
                bindSrcBudget.ResetBindings(false);
                FilterMeasurements();
                await LoadCurrentItemAsync();
                _description.CalcSummary(CurrentBudget);
            }
        }

        /// <summary>
        /// Restores the post's source work code before showing it; the post is captured first so a
        /// focus change during the await does not switch posts.
        /// </summary>
        private async Task OpenWorkCodesAsync()
        {
            var budget = CurrentBudget;
            await WithProgressBarAsync(() => _command.TryRestoreBudgetSourceWorkCodeAsync(budget));
            _workcodeView = OpenInRightDock(() =>
            {
                var view = _command.GetWorkCodeView();
                view.SetReadOnly();
                return view;
            }, Properties.Resources.WorkCodes);
            await _workcodeView.ShowWorkCodeAsync(budget, true);
        }

        /// <summary>
        /// Returns the view of the given type already in the right dock and activates it, or
        /// creates one with getView and docks it on the right with the given title.
        /// </summary>
        private TView OpenInRightDock<TView>(Func<TView> getView, string title) where TView : class, IView
        {
            var view = _rightDock.View<TView>();
            if (view == null)
            {
                view = getView();
                _rightDock.Show(view, (DockManagerSmartPartInfo info) =>
                {
                    info.Dock = DockingStyle.Right;
                    info.TabText = title;
                    info.Text = title;
                    info.TabsPosition = DevExpress.XtraBars.Docking.TabsPosition.Left;
                    // Floating width is 350 and floating height matches the view's current height.
                    info.FloatSize = new System.Drawing.Size(350, Height);
                });
            }
            else
            {
                _rightDock.Activate(view);
            }

            return view;
        }

        /// <summary>
        /// A post accepts new items only with write access and when the post itself allows it; null
        /// posts never do.
        /// </summary>
        private bool CanAddMeasurementItem(Budget budget) => budget != null && CanWrite && budget.CanAddMeasurementItem;

        /// <summary>
        /// Deletion needs an editable item that has no connected id and no parent.
        /// </summary>
        private bool CanDeleteMeasurementItem(MeasurementItem m)
        {
            return CanEditMeasurementItem(m) && m.GeminiConnectedMeasurementId == null && m.ParentId == null;
        }

        /// <summary>
        /// An item is editable when writing is allowed and it has no invoice; null is never
        /// editable.
        /// </summary>
        private bool CanEditMeasurementItem(MeasurementItem m) => CanWrite && m != null && m.OutgoingInvoiceId == null;

        /// <summary>
        /// Decides per column whether an item cell may be edited; the same answer greys out cells
        /// in gvMeasurementItem_CustomDrawCell.
        /// </summary>
        private bool CanEditMeasurementItemField(GridColumn col, MeasurementItem m)
        {
            // Status stays editable for every item, including invoiced ones, even without write
            // access and for a null item.
            if (col == colMeasurementStatus)
                return true;
            if (col == colSequenceNr2)
                return CanEditMeasurementItem(m) && m.GeminiConnectedMeasurementId == null && m.ParentId == null;
            if (!_editableMeasurementCols.Contains(col) || !CanEditMeasurementItem(m))
                return false;
            // Date, quantities, formula and object are also locked on items linked to a connected
            // measurement or a parent, while notes stay editable on them.
            if (col == colDate || col == colQuantity1 || col == colPostTotalQuantity || col == colFormula || col == colMeasurementObjectId)
                return m.GeminiConnectedMeasurementId == null && m.ParentId == null;
            return true;
        }

        /// <summary>
        /// A full load fetches permission, invoices, budget schema columns and measurement objects
        /// before the posts; other load types fetch only the posts.
        /// </summary>
        public Task LoadDataAsync(LoadType loadType = LoadType.All) => WithProgressBarAsync(async () =>
        {
            if (loadType == LoadType.All)
            {
                var canWrite = await _command.HasWriteAccessAsync();
                // Write access is applied before anything is bound, so the budget grid's editable
                // state is in place when rows appear.
                CanWrite = canWrite;
                var invoices = await _command.GetInvoicesAsync();
                _invoices = invoices;
                var schema = await _command.GetBudgetSchemaAsync();
                gvBudget.AddSchemaColumns(schema);
                var measObjs = await _command.GetMeasurementObjectsAsync();
                MeasurementObjects = measObjs;
            }
            var budgets = await _command.GetBudgetsAsync();
            await SetBudgetsAsync(budgets);
        });

        /// <summary>
        /// Marks the addition read-only when it has a next version, informs the command of the
        /// change and reloads everything.
        /// </summary>
        public async Task SetAdditionAsync(Addition addition)
        {
            _readOnlyAddition = addition?.HasNextVersion == true;
            // Reassigning runs the setter again with the stored permission, so the budget grid's
            // editable flag is set anew.
            CanWrite = _hasWritePermission;
            await _command.AdditionChangedAsync(addition);
            await LoadDataAsync();
        }

        /// <summary>
        /// Disposes the designer container; the panes created in code are disposed by the
        /// DisposeWith callback set up in the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Container holding the binding sources, bar manager and dock manager, disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar topBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnPrint;
        private DevExpress.XtraBars.BarButtonItem btnGenerateClosing;
        /// <summary>
        /// Binding source of the upper grid; FilterBudgets replaces its DataSource with a filtered
        /// list of Budgets.
        /// </summary>
        private System.Windows.Forms.BindingSource bindSrcBudget;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl gcBudget;
        /// <summary>
        /// The budget grid uses the project's own GridView type, which offers the selection, async
        /// menu and schema column helpers used above.
        /// </summary>
        private Misazo.MeldeVan.Controls.GridView gvBudget;
        private DevExpress.XtraGrid.Columns.GridColumn colDescriptionTextId;
        private DevExpress.XtraGrid.Columns.GridColumn colIsMeasurementCompleted;
        private DevExpress.XtraGrid.Columns.GridColumn colPostNr;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitName;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkCode;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoicedQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colProduced;
        private DevExpress.XtraGrid.Columns.GridColumn colProducedPercent;
        private DevExpress.XtraGrid.Columns.GridColumn colLastMeasurementDate;
        private DevExpress.XtraGrid.Columns.GridColumn colAddMeasurementItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnAddItem;
        private System.Windows.Forms.BindingSource bindSrcMeasurementObject;
        private DevExpress.XtraBars.Docking.DockPanel dockChapters;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerLeft;
        private DevExpress.XtraGrid.GridControl gcMeasurementItem;
        private Misazo.MeldeVan.Controls.GridView gvMeasurementItem;
        /// <summary>
        /// Binding source of the item grid; FilterMeasurements clears it and rebinds it to the
        /// filtered item list.
        /// </summary>
        private System.Windows.Forms.BindingSource bindSrcMeasurementItem;
        private DevExpress.XtraGrid.Columns.GridColumn colDate;
        private DevExpress.XtraGrid.Columns.GridColumn colItemDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colFormula;
        private DevExpress.XtraGrid.Columns.GridColumn colMeasurementObjectId;
        private DevExpress.XtraGrid.Columns.GridColumn colMeasurementStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colNotes;
        private DevExpress.XtraGrid.Columns.GridColumn colPreviousQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity1;
        private DevExpress.XtraGrid.Columns.GridColumn colMeasurement;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryObject;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryStatus;
        private System.Windows.Forms.BindingSource bindSrcMeasurementStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalQuantity;
        /// <summary>
        /// Icon column whose editor is chosen per row from _infoRepos.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colInfo;
        private DevExpress.XtraGrid.Columns.GridColumn colCreated;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNr;
        private DevExpress.XtraGrid.Columns.GridColumn colPostTotalQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colSequenceNr;
        private DevExpress.XtraBars.BarButtonItem btnHelp;
        /// <summary>
        /// The invoice filter; its values are Guids from SetBudgetsAsync, including both sentinels.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem filterInvoices;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit editInvoices;
        /// <summary>
        /// The object filter; its values are Guid arrays from the MeasurementObjects setter.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem filterObjects;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit editObjects;
        private DevExpress.XtraBars.BarEditItem filterDate1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit editDate1;
        private DevExpress.XtraBars.BarEditItem filterDate2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit editDate2;
        private DevExpress.XtraBars.BarEditItem filterOrigin;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboOrigin;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnAddItemDisabled;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraBars.BarEditItem filterStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit editStatuses;
        /// <summary>
        /// Warning shown while any loaded item is disputed, as decided by CheckStatusWarning.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem statusWarning;
        private DevExpress.XtraBars.BarButtonItem btnExportXlsx;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryIsMeasurementCompleted;
        private DevExpress.XtraBars.BarButtonItem btnConnectedLink;
        private DevExpress.XtraGrid.Columns.GridColumn colSequenceNr2;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem btnExportXlsx2;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        private DevExpress.XtraGrid.Columns.GridColumn colDocuments;
        /// <summary>
        /// Check-style toggle that limits posts to those with measurements after closing; hidden
        /// until FilterBudgets finds such a post.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem btnMeasAfterClosing;
        /// <summary>
        /// Check-style toggle for all-measurements mode, read through its Down state by the filter
        /// and position handlers.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem btnAllMeasurements;
        /// <summary>
        /// Unbound post-number column of the item grid, filled from Budgets and shown only in
        /// all-measurements mode.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colMeasurementPostnr;

        /// <summary>
        /// Creates the controls and sets their resource-based captions, columns, editors and
        /// layout; the grids' data sources and the event handlers wired here are the ones the
        /// methods above rely on.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(MeasurementView));
            EditorButtonImageOptions editorButtonImageOptions1 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject4 = new SerializableAppearanceObject();
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            gcBudget = new DevExpress.XtraGrid.GridControl();
            bindSrcBudget = new System.Windows.Forms.BindingSource(components);
            gvBudget = new Misazo.MeldeVan.Controls.GridView();
            colIsMeasurementCompleted = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryIsMeasurementCompleted = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            colPostNr = new DevExpress.XtraGrid.Columns.GridColumn();
            colWorkCode = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescriptionTextId = new DevExpress.XtraGrid.Columns.GridColumn();
            colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            colUnitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            colProduced = new DevExpress.XtraGrid.Columns.GridColumn();
            colProducedPercent = new DevExpress.XtraGrid.Columns.GridColumn();
            colAddMeasurementItem = new DevExpress.XtraGrid.Columns.GridColumn();
            colUnitName = new DevExpress.XtraGrid.Columns.GridColumn();
            colInvoicedQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            colLastMeasurementDate = new DevExpress.XtraGrid.Columns.GridColumn();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            topBar = new DevExpress.XtraBars.Bar();
            btnPrint = new DevExpress.XtraBars.BarButtonItem();
            barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            btnExportXlsx = new DevExpress.XtraBars.BarButtonItem();
            btnExportXlsx2 = new DevExpress.XtraBars.BarButtonItem();
            btnGenerateClosing = new DevExpress.XtraBars.BarButtonItem();
            filterDate1 = new DevExpress.XtraBars.BarEditItem();
            editDate1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            filterDate2 = new DevExpress.XtraBars.BarEditItem();
            editDate2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            filterObjects = new DevExpress.XtraBars.BarEditItem();
            editObjects = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            filterInvoices = new DevExpress.XtraBars.BarEditItem();
            editInvoices = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            btnHelp = new DevExpress.XtraBars.BarButtonItem();
            filterOrigin = new DevExpress.XtraBars.BarEditItem();
            comboOrigin = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            filterStatus = new DevExpress.XtraBars.BarEditItem();
            editStatuses = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            statusWarning = new DevExpress.XtraBars.BarStaticItem();
            btnConnectedLink = new DevExpress.XtraBars.BarButtonItem();
            btnMeasAfterClosing = new DevExpress.XtraBars.BarButtonItem();
            btnAllMeasurements = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            dockManager1 = new DevExpress.XtraBars.Docking.DockManager(components);
            hideContainerLeft = new DevExpress.XtraBars.Docking.AutoHideContainer();
            dockChapters = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            btnAddItem = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            btnAddItemDisabled = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            gcMeasurementItem = new DevExpress.XtraGrid.GridControl();
            bindSrcMeasurementItem = new System.Windows.Forms.BindingSource(components);
            gvMeasurementItem = new Misazo.MeldeVan.Controls.GridView();
            colMeasurement = new DevExpress.XtraGrid.Columns.GridColumn();
            colDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colMeasurementObjectId = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryObject = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            bindSrcMeasurementObject = new System.Windows.Forms.BindingSource(components);
            colItemDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            colFormula = new DevExpress.XtraGrid.Columns.GridColumn();
            colPreviousQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            colQuantity1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colTotalQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            colPostTotalQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            colInvoiceNr = new DevExpress.XtraGrid.Columns.GridColumn();
            colInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            colMeasurementStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryStatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            bindSrcMeasurementStatus = new System.Windows.Forms.BindingSource(components);
            colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            colCreated = new DevExpress.XtraGrid.Columns.GridColumn();
            colSequenceNr = new DevExpress.XtraGrid.Columns.GridColumn();
            colSequenceNr2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colDocuments = new DevExpress.XtraGrid.Columns.GridColumn();
            colMeasurementPostnr = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
            splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
            splitContainerControl1.Panel2.SuspendLayout();
            splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl3.Panel1).BeginInit();
            splitContainerControl3.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl3.Panel2).BeginInit();
            splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcBudget).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcBudget).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvBudget).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryIsMeasurementCompleted).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)editDate1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)editDate1.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)editDate2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)editDate2.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)editObjects).BeginInit();
            ((System.ComponentModel.ISupportInitialize)editInvoices).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboOrigin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)editStatuses).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dockManager1).BeginInit();
            hideContainerLeft.SuspendLayout();
            dockChapters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnAddItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnAddItemDisabled).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl2.Panel1).BeginInit();
            splitContainerControl2.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl2.Panel2).BeginInit();
            splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcMeasurementItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcMeasurementItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvMeasurementItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryObject).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcMeasurementObject).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryStatus).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcMeasurementStatus).BeginInit();
            SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(splitContainerControl1, "splitContainerControl1");
            splitContainerControl1.Name = "splitContainerControl1";
            splitContainerControl1.Panel1.Controls.Add(splitContainerControl3);
            resources.ApplyResources(splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            splitContainerControl1.Panel2.Controls.Add(splitContainerControl2);
            resources.ApplyResources(splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            splitContainerControl1.SplitterPosition = 539;
            // 
            // splitContainerControl3
            // 
            resources.ApplyResources(splitContainerControl3, "splitContainerControl3");
            splitContainerControl3.FixedPanel = SplitFixedPanel.Panel2;
            splitContainerControl3.Horizontal = false;
            splitContainerControl3.Name = "splitContainerControl3";
            splitContainerControl3.Panel1.Controls.Add(gcBudget);
            resources.ApplyResources(splitContainerControl3.Panel1, "splitContainerControl3.Panel1");
            resources.ApplyResources(splitContainerControl3.Panel2, "splitContainerControl3.Panel2");
            splitContainerControl3.SplitterPosition = 300;
            // 
            // gcBudget
            // 
            gcBudget.DataSource = bindSrcBudget;
            resources.ApplyResources(gcBudget, "gcBudget");
            gcBudget.MainView = gvBudget;
            gcBudget.MenuManager = barManager1;
            gcBudget.Name = "gcBudget";
            gcBudget.RepositoryItems.AddRange(new RepositoryItem[] { btnAddItem, btnAddItemDisabled, repositoryIsMeasurementCompleted });
            gcBudget.ViewCollection.AddRange(new BaseView[] { gvBudget });
            // 
            // bindSrcBudget
            // 
            bindSrcBudget.DataSource = typeof(Budget);
            // 
            // gvBudget
            // 
            gvBudget.Columns.AddRange(new GridColumn[] { colIsMeasurementCompleted, colPostNr, colWorkCode, colDescriptionTextId, colQuantity, colUnitPrice, colProduced, colProducedPercent, colAddMeasurementItem, colUnitName, colInvoicedQuantity, colLastMeasurementDate });
            gvBudget.GridControl = gcBudget;
            gvBudget.Name = "gvBudget";
            gvBudget.OptionsDetail.EnableMasterViewMode = false;
            gvBudget.OptionsSelection.MultiSelect = true;
            gvBudget.OptionsView.ShowGroupPanel = false;
            gvBudget.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(colPostNr, ColumnSortOrder.Ascending) });
            gvBudget.CustomDrawCell += gvBudget_CustomDrawCell;
            gvBudget.CustomRowCellEdit += gvBudget_CustomRowCellEdit;
            gvBudget.ShowingEditor += gvBudget_ShowingEditor;
            // 
            // colIsMeasurementCompleted
            // 
            resources.ApplyResources(colIsMeasurementCompleted, "colIsMeasurementCompleted");
            colIsMeasurementCompleted.ColumnEdit = repositoryIsMeasurementCompleted;
            colIsMeasurementCompleted.FieldName = "IsMeasurementCompleted";
            colIsMeasurementCompleted.Name = "colIsMeasurementCompleted";
            colIsMeasurementCompleted.OptionsColumn.FixedWidth = true;
            // 
            // repositoryIsMeasurementCompleted
            // 
            resources.ApplyResources(repositoryIsMeasurementCompleted, "repositoryIsMeasurementCompleted");
            repositoryIsMeasurementCompleted.Name = "repositoryIsMeasurementCompleted";
            // 
            // colPostNr
            // 
            colPostNr.AppearanceCell.BackColor = SystemColors.ControlLight;
            colPostNr.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(colPostNr, "colPostNr");
            colPostNr.FieldName = "PostNr";
            colPostNr.MinWidth = 60;
            colPostNr.Name = "colPostNr";
            colPostNr.OptionsColumn.AllowEdit = false;
            colPostNr.OptionsColumn.ReadOnly = true;
            colPostNr.SortMode = ColumnSortMode.Custom;
            // 
            // colWorkCode
            // 
            colWorkCode.AppearanceCell.BackColor = SystemColors.ControlLight;
            colWorkCode.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(colWorkCode, "colWorkCode");
            colWorkCode.FieldName = "WorkCode";
            colWorkCode.MinWidth = 40;
            colWorkCode.Name = "colWorkCode";
            colWorkCode.OptionsColumn.AllowEdit = false;
            colWorkCode.OptionsColumn.ReadOnly = true;
            // 
            // colDescriptionTextId
            // 
            colDescriptionTextId.AppearanceCell.BackColor = SystemColors.ControlLight;
            colDescriptionTextId.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(colDescriptionTextId, "colDescriptionTextId");
            colDescriptionTextId.FieldName = "DescriptionText.Plain";
            colDescriptionTextId.Name = "colDescriptionTextId";
            colDescriptionTextId.OptionsColumn.AllowEdit = false;
            colDescriptionTextId.OptionsColumn.ReadOnly = true;
            // 
            // colQuantity
            // 
            colQuantity.AppearanceCell.BackColor = SystemColors.ControlLight;
            colQuantity.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(colQuantity, "colQuantity");
            colQuantity.DisplayFormat.FormatString = "n2";
            colQuantity.DisplayFormat.FormatType = FormatType.Numeric;
            colQuantity.FieldName = "Quantity";
            colQuantity.MinWidth = 40;
            colQuantity.Name = "colQuantity";
            colQuantity.OptionsColumn.AllowEdit = false;
            colQuantity.OptionsColumn.ReadOnly = true;
            // 
            // colUnitPrice
            // 
            colUnitPrice.AppearanceCell.BackColor = SystemColors.ControlLight;
            colUnitPrice.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(colUnitPrice, "colUnitPrice");
            colUnitPrice.DisplayFormat.FormatString = "n2";
            colUnitPrice.DisplayFormat.FormatType = FormatType.Numeric;
            colUnitPrice.FieldName = "UnitPrice";
            colUnitPrice.MinWidth = 60;
            colUnitPrice.Name = "colUnitPrice";
            colUnitPrice.OptionsColumn.AllowEdit = false;
            colUnitPrice.OptionsColumn.ReadOnly = true;
            // 
            // colProduced
            // 
            colProduced.AppearanceCell.BackColor = SystemColors.ControlLight;
            colProduced.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(colProduced, "colProduced");
            colProduced.DisplayFormat.FormatString = "n2";
            colProduced.DisplayFormat.FormatType = FormatType.Numeric;
            colProduced.FieldName = "Produced";
            colProduced.MinWidth = 40;
            colProduced.Name = "colProduced";
            colProduced.OptionsColumn.AllowEdit = false;
            colProduced.OptionsColumn.ReadOnly = true;
            // 
            // colProducedPercent
            // 
            colProducedPercent.AppearanceCell.BackColor = SystemColors.ControlLight;
            colProducedPercent.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(colProducedPercent, "colProducedPercent");
            colProducedPercent.DisplayFormat.FormatString = "n2";
            colProducedPercent.DisplayFormat.FormatType = FormatType.Numeric;
            colProducedPercent.FieldName = "ProducedPercent";
            colProducedPercent.MinWidth = 40;
            colProducedPercent.Name = "colProducedPercent";
            colProducedPercent.OptionsColumn.AllowEdit = false;
            colProducedPercent.OptionsColumn.ReadOnly = true;
            // 
            // colAddMeasurementItem
            // 
            resources.ApplyResources(colAddMeasurementItem, "colAddMeasurementItem");
            colAddMeasurementItem.Name = "colAddMeasurementItem";
            colAddMeasurementItem.OptionsColumn.AllowShowHide = false;
            colAddMeasurementItem.OptionsColumn.FixedWidth = true;
            colAddMeasurementItem.OptionsFilter.AllowAutoFilter = false;
            colAddMeasurementItem.OptionsFilter.AllowFilter = false;
            colAddMeasurementItem.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            // 
            // colUnitName
            // 
            colUnitName.AppearanceCell.BackColor = SystemColors.ControlLight;
            colUnitName.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(colUnitName, "colUnitName");
            colUnitName.FieldName = "UnitName";
            colUnitName.MinWidth = 60;
            colUnitName.Name = "colUnitName";
            colUnitName.OptionsColumn.AllowEdit = false;
            colUnitName.OptionsColumn.ReadOnly = true;
            // 
            // colInvoicedQuantity
            // 
            colInvoicedQuantity.AppearanceCell.BackColor = SystemColors.ControlLight;
            colInvoicedQuantity.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(colInvoicedQuantity, "colInvoicedQuantity");
            colInvoicedQuantity.DisplayFormat.FormatString = "n2";
            colInvoicedQuantity.DisplayFormat.FormatType = FormatType.Numeric;
            colInvoicedQuantity.FieldName = "InvoicedQuantity";
            colInvoicedQuantity.Name = "colInvoicedQuantity";
            colInvoicedQuantity.OptionsColumn.AllowEdit = false;
            colInvoicedQuantity.OptionsColumn.ReadOnly = true;
            // 
            // colLastMeasurementDate
            // 
            colLastMeasurementDate.AppearanceCell.BackColor = SystemColors.ControlLight;
            colLastMeasurementDate.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(colLastMeasurementDate, "colLastMeasurementDate");
            colLastMeasurementDate.FieldName = "LastMeasurementDate";
            colLastMeasurementDate.MinWidth = 65;
            colLastMeasurementDate.Name = "colLastMeasurementDate";
            colLastMeasurementDate.OptionsColumn.AllowEdit = false;
            colLastMeasurementDate.OptionsColumn.ReadOnly = true;
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new Bar[] { topBar });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.DockManager = dockManager1;
            barManager1.Form = this;
            barManager1.HideBarsWhenMerging = false;
            barManager1.Items.AddRange(new BarItem[] { btnPrint, btnGenerateClosing, btnHelp, filterInvoices, filterObjects, filterDate1, filterDate2, filterOrigin, filterStatus, statusWarning, btnExportXlsx, btnConnectedLink, barSubItem1, barButtonItem1, btnExportXlsx2, btnMeasAfterClosing, btnAllMeasurements });
            barManager1.MaxItemId = 24;
            barManager1.RepositoryItems.AddRange(new RepositoryItem[] { editInvoices, editObjects, editDate1, editDate2, comboOrigin, editStatuses });
            // 
            // topBar
            // 
            topBar.BarName = "Main menu";
            topBar.DockCol = 0;
            topBar.DockRow = 0;
            topBar.DockStyle = BarDockStyle.Top;
            topBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(btnPrint),
                new LinkPersistInfo(barSubItem1),
                new LinkPersistInfo(btnGenerateClosing),
                new LinkPersistInfo(filterDate1),
                new LinkPersistInfo(filterDate2),
                new LinkPersistInfo(filterObjects),
                new LinkPersistInfo(filterInvoices),
                new LinkPersistInfo(btnHelp),
                new LinkPersistInfo(filterOrigin),
                new LinkPersistInfo(BarLinkUserDefines.Width, filterStatus, "", false, true, true, 157),
                new LinkPersistInfo(statusWarning),
                new LinkPersistInfo(btnConnectedLink),
                new LinkPersistInfo(btnAllMeasurements),
                new LinkPersistInfo(btnMeasAfterClosing)});
            topBar.OptionsBar.AllowQuickCustomization = false;
            topBar.OptionsBar.DisableClose = true;
            topBar.OptionsBar.DisableCustomization = true;
            topBar.OptionsBar.DrawDragBorder = false;
            topBar.OptionsBar.MultiLine = true;
            topBar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(topBar, "topBar");
            // 
            // btnPrint
            // 
            resources.ApplyResources(btnPrint, "btnPrint");
            btnPrint.Id = 0;
            btnPrint.ImageOptions.Image = (Image)resources.GetObject("btnPrint.ImageOptions.Image");
            btnPrint.Name = "btnPrint";
            btnPrint.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            btnPrint.ItemClick += btnPrint_ItemClick;
            // 
            // barSubItem1
            // 
            resources.ApplyResources(barSubItem1, "barSubItem1");
            barSubItem1.Id = 19;
            barSubItem1.ImageOptions.Image = (Image)resources.GetObject("barSubItem1.ImageOptions.Image");
            barSubItem1.ImageOptions.LargeImage = (Image)resources.GetObject("barSubItem1.ImageOptions.LargeImage");
            barSubItem1.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(btnExportXlsx),
                new LinkPersistInfo(btnExportXlsx2)});
            barSubItem1.Name = "barSubItem1";
            barSubItem1.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // btnExportXlsx
            // 
            resources.ApplyResources(btnExportXlsx, "btnExportXlsx");
            btnExportXlsx.Id = 16;
            btnExportXlsx.ImageOptions.Image = (Image)resources.GetObject("btnExportXlsx.ImageOptions.Image");
            btnExportXlsx.Name = "btnExportXlsx";
            btnExportXlsx.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            btnExportXlsx.ItemClick += btnExportXlsx_ItemClick;
            // 
            // btnExportXlsx2
            // 
            resources.ApplyResources(btnExportXlsx2, "btnExportXlsx2");
            btnExportXlsx2.Id = 21;
            btnExportXlsx2.ImageOptions.Image = (Image)resources.GetObject("btnExportXlsx2.ImageOptions.Image");
            btnExportXlsx2.Name = "btnExportXlsx2";
            btnExportXlsx2.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // btnGenerateClosing
            // 
            resources.ApplyResources(btnGenerateClosing, "btnGenerateClosing");
            btnGenerateClosing.Id = 3;
            btnGenerateClosing.Name = "btnGenerateClosing";
            // 
            // filterDate1
            // 
            resources.ApplyResources(filterDate1, "filterDate1");
            filterDate1.Edit = editDate1;
            filterDate1.Id = 8;
            filterDate1.Name = "filterDate1";
            filterDate1.PaintStyle = BarItemPaintStyle.Caption;
            // 
            // editDate1
            // 
            resources.ApplyResources(editDate1, "editDate1");
            editDate1.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("editDate1.Buttons")) });
            editDate1.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("editDate1.CalendarTimeProperties.Buttons")) });
            editDate1.Name = "editDate1";
            // 
            // filterDate2
            // 
            filterDate2.Edit = editDate2;
            resources.ApplyResources(filterDate2, "filterDate2");
            filterDate2.Id = 9;
            filterDate2.Name = "filterDate2";
            // 
            // editDate2
            // 
            resources.ApplyResources(editDate2, "editDate2");
            editDate2.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("editDate2.Buttons")) });
            editDate2.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("editDate2.CalendarTimeProperties.Buttons")) });
            editDate2.Name = "editDate2";
            // 
            // filterObjects
            // 
            resources.ApplyResources(filterObjects, "filterObjects");
            filterObjects.Edit = editObjects;
            filterObjects.Id = 7;
            filterObjects.Name = "filterObjects";
            // 
            // editObjects
            // 
            resources.ApplyResources(editObjects, "editObjects");
            editObjects.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("editObjects.Buttons")) });
            editObjects.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo(resources.GetString("editObjects.Columns"), resources.GetString("editObjects.Columns1"), (int)resources.GetObject("editObjects.Columns2"), (FormatType)resources.GetObject("editObjects.Columns3"), resources.GetString("editObjects.Columns4"), (bool)resources.GetObject("editObjects.Columns5"), (HorzAlignment)resources.GetObject("editObjects.Columns6"), (ColumnSortOrder)resources.GetObject("editObjects.Columns7"), (DefaultBoolean)resources.GetObject("editObjects.Columns8")) });
            editObjects.DisplayMember = "Text";
            editObjects.Name = "editObjects";
            editObjects.ShowHeader = false;
            editObjects.ValueMember = "Value";
            // 
            // filterInvoices
            // 
            resources.ApplyResources(filterInvoices, "filterInvoices");
            filterInvoices.Edit = editInvoices;
            filterInvoices.Id = 6;
            filterInvoices.Name = "filterInvoices";
            // 
            // editInvoices
            // 
            resources.ApplyResources(editInvoices, "editInvoices");
            editInvoices.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("editInvoices.Buttons")) });
            editInvoices.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo(resources.GetString("editInvoices.Columns"), resources.GetString("editInvoices.Columns1")) });
            editInvoices.DisplayMember = "Text";
            editInvoices.Name = "editInvoices";
            editInvoices.ShowHeader = false;
            editInvoices.ValueMember = "Value";
            // 
            // btnHelp
            // 
            btnHelp.Alignment = BarItemLinkAlignment.Right;
            resources.ApplyResources(btnHelp, "btnHelp");
            btnHelp.Id = 5;
            btnHelp.ImageOptions.Image = (Image)resources.GetObject("btnHelp.ImageOptions.Image");
            btnHelp.Name = "btnHelp";
            btnHelp.ItemClick += btnHelp_ItemClick;
            // 
            // filterOrigin
            // 
            resources.ApplyResources(filterOrigin, "filterOrigin");
            filterOrigin.Edit = comboOrigin;
            filterOrigin.Id = 13;
            filterOrigin.Name = "filterOrigin";
            // 
            // comboOrigin
            // 
            resources.ApplyResources(comboOrigin, "comboOrigin");
            comboOrigin.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("comboOrigin.Buttons")) });
            comboOrigin.Name = "comboOrigin";
            comboOrigin.TextEditStyle = TextEditStyles.DisableTextEditor;
            // 
            // filterStatus
            // 
            resources.ApplyResources(filterStatus, "filterStatus");
            filterStatus.Edit = editStatuses;
            filterStatus.Id = 14;
            filterStatus.Name = "filterStatus";
            // 
            // editStatuses
            // 
            resources.ApplyResources(editStatuses, "editStatuses");
            editStatuses.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("editStatuses.Buttons")) });
            editStatuses.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo(resources.GetString("editStatuses.Columns"), resources.GetString("editStatuses.Columns1")) });
            editStatuses.DisplayMember = "Text";
            editStatuses.Name = "editStatuses";
            editStatuses.ShowHeader = false;
            editStatuses.ValueMember = "Value";
            // 
            // statusWarning
            // 
            statusWarning.Id = 15;
            statusWarning.ImageOptions.Image = (Image)resources.GetObject("statusWarning.ImageOptions.Image");
            statusWarning.Name = "statusWarning";
            statusWarning.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            statusWarning.Visibility = BarItemVisibility.Never;
            // 
            // btnConnectedLink
            // 
            btnConnectedLink.AllowAllUp = true;
            btnConnectedLink.Id = 17;
            btnConnectedLink.Name = "btnConnectedLink";
            btnConnectedLink.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            btnConnectedLink.Visibility = BarItemVisibility.Never;
            // 
            // btnMeasAfterClosing
            // 
            btnMeasAfterClosing.ButtonStyle = BarButtonStyle.Check;
            resources.ApplyResources(btnMeasAfterClosing, "btnMeasAfterClosing");
            btnMeasAfterClosing.Id = 22;
            btnMeasAfterClosing.ItemAppearance.Normal.ForeColor = Color.Red;
            btnMeasAfterClosing.ItemAppearance.Normal.Options.UseForeColor = true;
            btnMeasAfterClosing.Name = "btnMeasAfterClosing";
            btnMeasAfterClosing.Visibility = BarItemVisibility.Never;
            // 
            // btnAllMeasurements
            // 
            btnAllMeasurements.ButtonStyle = BarButtonStyle.Check;
            resources.ApplyResources(btnAllMeasurements, "btnAllMeasurements");
            btnAllMeasurements.Id = 23;
            btnAllMeasurements.Name = "btnAllMeasurements";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            barDockControlTop.Manager = barManager1;
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            barDockControlBottom.Manager = barManager1;
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            barDockControlLeft.Manager = barManager1;
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            barDockControlRight.Manager = barManager1;
            // 
            // dockManager1
            // 
            dockManager1.AutoHideContainers.AddRange(new AutoHideContainer[] { hideContainerLeft });
            dockManager1.Form = this;
            dockManager1.MenuManager = barManager1;
            dockManager1.TopZIndexControls.AddRange(new string[] {
                "DevExpress.XtraBars.BarDockControl",
                "DevExpress.XtraBars.StandaloneBarDockControl",
                "System.Windows.Forms.MenuStrip",
                "System.Windows.Forms.StatusStrip",
                "System.Windows.Forms.StatusBar",
                "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
                "DevExpress.XtraBars.Ribbon.RibbonControl",
                "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
                "DevExpress.XtraBars.Navigation.TileNavPane",
                "DevExpress.XtraBars.TabFormControl",
                "DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl",
                "DevExpress.XtraBars.ToolbarForm.ToolbarFormControl"});
            // 
            // hideContainerLeft
            // 
            hideContainerLeft.BackColor = Color.FromArgb(240, 240, 240);
            hideContainerLeft.Controls.Add(dockChapters);
            resources.ApplyResources(hideContainerLeft, "hideContainerLeft");
            hideContainerLeft.Name = "hideContainerLeft";
            // 
            // dockChapters
            // 
            dockChapters.Controls.Add(dockPanel1_Container);
            dockChapters.Dock = DockingStyle.Left;
            dockChapters.ID = new Guid("3a99821d-f196-4ac2-b5be-48ec2660e1e9");
            resources.ApplyResources(dockChapters, "dockChapters");
            dockChapters.Name = "dockChapters";
            dockChapters.Options.ShowCloseButton = false;
            dockChapters.OriginalSize = new System.Drawing.Size(200, 200);
            dockChapters.SavedDock = DockingStyle.Left;
            dockChapters.SavedIndex = 0;
            dockChapters.Visibility = DockVisibility.AutoHide;
            dockChapters.Expanded += dockChapters_Expanded;
            // 
            // dockPanel1_Container
            // 
            resources.ApplyResources(dockPanel1_Container, "dockPanel1_Container");
            dockPanel1_Container.Name = "dockPanel1_Container";
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(barButtonItem1, "barButtonItem1");
            barButtonItem1.Id = 20;
            barButtonItem1.Name = "barButtonItem1";
            // 
            // btnAddItem
            // 
            resources.ApplyResources(btnAddItem, "btnAddItem");
            btnAddItem.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("btnAddItem.Buttons")) });
            btnAddItem.Name = "btnAddItem";
            btnAddItem.TextEditStyle = TextEditStyles.HideTextEditor;
            // 
            // btnAddItemDisabled
            // 
            resources.ApplyResources(btnAddItemDisabled, "btnAddItemDisabled");
            btnAddItemDisabled.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("btnAddItemDisabled.Buttons"), resources.GetString("btnAddItemDisabled.Buttons1"), (int)resources.GetObject("btnAddItemDisabled.Buttons2"), (bool)resources.GetObject("btnAddItemDisabled.Buttons3"), (bool)resources.GetObject("btnAddItemDisabled.Buttons4"), (bool)resources.GetObject("btnAddItemDisabled.Buttons5"), editorButtonImageOptions1, new KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("btnAddItemDisabled.Buttons6"), resources.GetObject("btnAddItemDisabled.Buttons7"), (SuperToolTip)resources.GetObject("btnAddItemDisabled.Buttons8"), (ToolTipAnchor)resources.GetObject("btnAddItemDisabled.Buttons9")) });
            btnAddItemDisabled.Name = "btnAddItemDisabled";
            btnAddItemDisabled.TextEditStyle = TextEditStyles.HideTextEditor;
            // 
            // splitContainerControl2
            // 
            resources.ApplyResources(splitContainerControl2, "splitContainerControl2");
            splitContainerControl2.Horizontal = false;
            splitContainerControl2.Name = "splitContainerControl2";
            splitContainerControl2.Panel1.Controls.Add(gcMeasurementItem);
            resources.ApplyResources(splitContainerControl2.Panel1, "splitContainerControl2.Panel1");
            resources.ApplyResources(splitContainerControl2.Panel2, "splitContainerControl2.Panel2");
            splitContainerControl2.SplitterPosition = 220;
            // 
            // gcMeasurementItem
            // 
            gcMeasurementItem.DataSource = bindSrcMeasurementItem;
            resources.ApplyResources(gcMeasurementItem, "gcMeasurementItem");
            gcMeasurementItem.MainView = gvMeasurementItem;
            gcMeasurementItem.MenuManager = barManager1;
            gcMeasurementItem.Name = "gcMeasurementItem";
            gcMeasurementItem.RepositoryItems.AddRange(new RepositoryItem[] { repositoryObject, repositoryStatus });
            gcMeasurementItem.ViewCollection.AddRange(new BaseView[] { gvMeasurementItem });
            // 
            // bindSrcMeasurementItem
            // 
            bindSrcMeasurementItem.DataSource = typeof(MeasurementItem);
            // 
            // gvMeasurementItem
            // 
            gvMeasurementItem.Columns.AddRange(new GridColumn[] { colMeasurement, colDate, colMeasurementObjectId, colItemDescription, colFormula, colPreviousQuantity, colQuantity1, colTotalQuantity, colPostTotalQuantity, colInvoiceNr, colInfo, colMeasurementStatus, colNotes, colCreated, colSequenceNr, colSequenceNr2, colDocuments, colMeasurementPostnr });
            gvMeasurementItem.GridControl = gcMeasurementItem;
            resources.ApplyResources(gvMeasurementItem, "gvMeasurementItem");
            gvMeasurementItem.GroupSummary.AddRange(new GridSummaryItem[] { new GridGroupSummaryItem((SummaryItemType)resources.GetObject("gvMeasurementItem.GroupSummary"), resources.GetString("gvMeasurementItem.GroupSummary1"), colQuantity1, resources.GetString("gvMeasurementItem.GroupSummary2")) });
            gvMeasurementItem.Name = "gvMeasurementItem";
            gvMeasurementItem.OptionsBehavior.AlignGroupSummaryInGroupRow = DefaultBoolean.True;
            gvMeasurementItem.OptionsDetail.EnableMasterViewMode = false;
            gvMeasurementItem.OptionsNavigation.EnterMoveNextColumn = true;
            gvMeasurementItem.OptionsView.ShowGroupPanel = false;
            gvMeasurementItem.SortInfo.AddRange(new GridColumnSortInfo[] {
                new GridColumnSortInfo(colSequenceNr, ColumnSortOrder.Ascending),
                new GridColumnSortInfo(colSequenceNr2, ColumnSortOrder.Ascending)});
            gvMeasurementItem.CustomDrawCell += gvMeasurementItem_CustomDrawCell;
            gvMeasurementItem.CustomRowCellEdit += gvMeasurementItem_CustomRowCellEdit;
            gvMeasurementItem.ShowingEditor += gvMeasurementItem_ShowingEditor;
            gvMeasurementItem.ShownEditor += gvMeasurementItem_ShownEditor;
            gvMeasurementItem.CustomUnboundColumnData += gvMeasurementItem_CustomUnboundColumnData;
            gvMeasurementItem.CustomColumnDisplayText += gvMeasurementItem_CustomColumnDisplayText;
            gvMeasurementItem.ValidatingEditor += gvMeasurementItem_ValidatingEditor;
            // 
            // colMeasurement
            // 
            colMeasurement.AppearanceCell.BackColor = SystemColors.ControlLight;
            colMeasurement.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(colMeasurement, "colMeasurement");
            colMeasurement.FieldName = "Measurement";
            colMeasurement.MinWidth = 60;
            colMeasurement.Name = "colMeasurement";
            colMeasurement.OptionsColumn.AllowEdit = false;
            colMeasurement.OptionsColumn.ReadOnly = true;
            // 
            // colDate
            // 
            resources.ApplyResources(colDate, "colDate");
            colDate.DisplayFormat.FormatString = "d";
            colDate.DisplayFormat.FormatType = FormatType.DateTime;
            colDate.FieldName = "Date";
            colDate.Name = "colDate";
            colDate.OptionsColumn.FixedWidth = true;
            // 
            // colMeasurementObjectId
            // 
            resources.ApplyResources(colMeasurementObjectId, "colMeasurementObjectId");
            colMeasurementObjectId.ColumnEdit = repositoryObject;
            colMeasurementObjectId.FieldName = "MeasurementObjectId";
            colMeasurementObjectId.Name = "colMeasurementObjectId";
            colMeasurementObjectId.SortMode = ColumnSortMode.DisplayText;
            // 
            // repositoryObject
            // 
            resources.ApplyResources(repositoryObject, "repositoryObject");
            repositoryObject.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("repositoryObject.Buttons")),
                new EditorButton()});
            repositoryObject.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo(resources.GetString("repositoryObject.Columns"), resources.GetString("repositoryObject.Columns1"), (int)resources.GetObject("repositoryObject.Columns2"), (FormatType)resources.GetObject("repositoryObject.Columns3"), resources.GetString("repositoryObject.Columns4"), (bool)resources.GetObject("repositoryObject.Columns5"), (HorzAlignment)resources.GetObject("repositoryObject.Columns6"), (ColumnSortOrder)resources.GetObject("repositoryObject.Columns7"), (DefaultBoolean)resources.GetObject("repositoryObject.Columns8")) });
            repositoryObject.DataSource = bindSrcMeasurementObject;
            repositoryObject.DisplayMember = "Name";
            repositoryObject.Name = "repositoryObject";
            repositoryObject.ShowHeader = false;
            repositoryObject.ValueMember = "Id";
            // 
            // bindSrcMeasurementObject
            // 
            bindSrcMeasurementObject.DataSource = typeof(MeasurementObject);
            // 
            // colItemDescription
            // 
            colItemDescription.AppearanceCell.BackColor = SystemColors.ControlLight;
            colItemDescription.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(colItemDescription, "colItemDescription");
            colItemDescription.FieldName = "DescriptionText.Plain";
            colItemDescription.Name = "colItemDescription";
            colItemDescription.OptionsColumn.AllowEdit = false;
            colItemDescription.OptionsColumn.ReadOnly = true;
            // 
            // colFormula
            // 
            resources.ApplyResources(colFormula, "colFormula");
            colFormula.FieldName = "Formula";
            colFormula.MinWidth = 40;
            colFormula.Name = "colFormula";
            // 
            // colPreviousQuantity
            // 
            resources.ApplyResources(colPreviousQuantity, "colPreviousQuantity");
            colPreviousQuantity.DisplayFormat.FormatString = "n2";
            colPreviousQuantity.DisplayFormat.FormatType = FormatType.Numeric;
            colPreviousQuantity.FieldName = "PrevQuantity";
            colPreviousQuantity.Name = "colPreviousQuantity";
            // 
            // colQuantity1
            // 
            resources.ApplyResources(colQuantity1, "colQuantity1");
            colQuantity1.DisplayFormat.FormatString = "n2";
            colQuantity1.DisplayFormat.FormatType = FormatType.Numeric;
            colQuantity1.FieldName = "Quantity";
            colQuantity1.Name = "colQuantity1";
            // 
            // colTotalQuantity
            // 
            colTotalQuantity.AppearanceCell.BackColor = SystemColors.ControlLight;
            colTotalQuantity.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(colTotalQuantity, "colTotalQuantity");
            colTotalQuantity.DisplayFormat.FormatString = "n2";
            colTotalQuantity.DisplayFormat.FormatType = FormatType.Numeric;
            colTotalQuantity.FieldName = "TotalQuantity";
            colTotalQuantity.Name = "colTotalQuantity";
            colTotalQuantity.OptionsColumn.AllowEdit = false;
            colTotalQuantity.OptionsColumn.ReadOnly = true;
            // 
            // colPostTotalQuantity
            // 
            resources.ApplyResources(colPostTotalQuantity, "colPostTotalQuantity");
            colPostTotalQuantity.DisplayFormat.FormatString = "n2";
            colPostTotalQuantity.DisplayFormat.FormatType = FormatType.Numeric;
            colPostTotalQuantity.FieldName = "PostTotalQuantity";
            colPostTotalQuantity.Name = "colPostTotalQuantity";
            // 
            // colInvoiceNr
            // 
            colInvoiceNr.AppearanceCell.BackColor = SystemColors.ControlLight;
            colInvoiceNr.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(colInvoiceNr, "colInvoiceNr");
            colInvoiceNr.FieldName = "InvoiceNr";
            colInvoiceNr.Name = "colInvoiceNr";
            colInvoiceNr.OptionsColumn.AllowEdit = false;
            colInvoiceNr.OptionsColumn.ReadOnly = true;
            colInvoiceNr.UnboundType = UnboundColumnType.String;
            // 
            // colInfo
            // 
            resources.ApplyResources(colInfo, "colInfo");
            colInfo.MaxWidth = 108;
            colInfo.MinWidth = 108;
            colInfo.Name = "colInfo";
            colInfo.OptionsColumn.AllowShowHide = false;
            colInfo.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            // 
            // colMeasurementStatus
            // 
            resources.ApplyResources(colMeasurementStatus, "colMeasurementStatus");
            colMeasurementStatus.ColumnEdit = repositoryStatus;
            colMeasurementStatus.FieldName = "MeasurementStatus";
            colMeasurementStatus.MinWidth = 60;
            colMeasurementStatus.Name = "colMeasurementStatus";
            // 
            // repositoryStatus
            // 
            resources.ApplyResources(repositoryStatus, "repositoryStatus");
            repositoryStatus.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("repositoryStatus.Buttons")) });
            repositoryStatus.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo(resources.GetString("repositoryStatus.Columns"), resources.GetString("repositoryStatus.Columns1")) });
            repositoryStatus.DataSource = bindSrcMeasurementStatus;
            repositoryStatus.DisplayMember = "Text";
            repositoryStatus.Name = "repositoryStatus";
            repositoryStatus.ShowFooter = false;
            repositoryStatus.ShowHeader = false;
            repositoryStatus.ValueMember = "Value";
            // 
            // bindSrcMeasurementStatus
            // 
            bindSrcMeasurementStatus.DataSource = typeof(ListItem);
            // 
            // colNotes
            // 
            resources.ApplyResources(colNotes, "colNotes");
            colNotes.FieldName = "Notes";
            colNotes.Name = "colNotes";
            // 
            // colCreated
            // 
            colCreated.AppearanceCell.BackColor = SystemColors.ControlLight;
            colCreated.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(colCreated, "colCreated");
            colCreated.FieldName = "Created";
            colCreated.Name = "colCreated";
            colCreated.OptionsColumn.AllowEdit = false;
            colCreated.OptionsColumn.ReadOnly = true;
            // 
            // colSequenceNr
            // 
            colSequenceNr.AppearanceCell.BackColor = SystemColors.ControlLight;
            colSequenceNr.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(colSequenceNr, "colSequenceNr");
            colSequenceNr.FieldName = "SequenceNr";
            colSequenceNr.Name = "colSequenceNr";
            colSequenceNr.OptionsColumn.AllowEdit = false;
            colSequenceNr.OptionsColumn.ReadOnly = true;
            // 
            // colSequenceNr2
            // 
            resources.ApplyResources(colSequenceNr2, "colSequenceNr2");
            colSequenceNr2.FieldName = "SequenceNr2";
            colSequenceNr2.Name = "colSequenceNr2";
            // 
            // colDocuments
            // 
            colDocuments.AppearanceCell.BackColor = SystemColors.ControlLight;
            colDocuments.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(colDocuments, "colDocuments");
            colDocuments.FieldName = "colDocuments";
            colDocuments.Name = "colDocuments";
            colDocuments.OptionsColumn.AllowEdit = false;
            colDocuments.OptionsColumn.ReadOnly = true;
            colDocuments.UnboundDataType = typeof(string);
            // 
            // colMeasurementPostnr
            // 
            colMeasurementPostnr.AppearanceCell.BackColor = SystemColors.ControlLight;
            colMeasurementPostnr.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(colMeasurementPostnr, "colMeasurementPostnr");
            colMeasurementPostnr.FieldName = "colMeasurementPostnr";
            colMeasurementPostnr.Name = "colMeasurementPostnr";
            colMeasurementPostnr.OptionsColumn.AllowEdit = false;
            colMeasurementPostnr.OptionsColumn.ReadOnly = true;
            colMeasurementPostnr.SortMode = ColumnSortMode.DisplayText;
            colMeasurementPostnr.UnboundDataType = typeof(string);
            // 
            // MeasurementView
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(splitContainerControl1);
            Controls.Add(hideContainerLeft);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "MeasurementView";
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).EndInit();
            splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).EndInit();
            splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl3.Panel1).EndInit();
            splitContainerControl3.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl3.Panel2).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl3).EndInit();
            splitContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gcBudget).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcBudget).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvBudget).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryIsMeasurementCompleted).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize)editDate1.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)editDate1).EndInit();
            ((System.ComponentModel.ISupportInitialize)editDate2.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)editDate2).EndInit();
            ((System.ComponentModel.ISupportInitialize)editObjects).EndInit();
            ((System.ComponentModel.ISupportInitialize)editInvoices).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboOrigin).EndInit();
            ((System.ComponentModel.ISupportInitialize)editStatuses).EndInit();
            ((System.ComponentModel.ISupportInitialize)dockManager1).EndInit();
            hideContainerLeft.ResumeLayout(false);
            dockChapters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)btnAddItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnAddItemDisabled).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl2.Panel1).EndInit();
            splitContainerControl2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl2.Panel2).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl2).EndInit();
            splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gcMeasurementItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcMeasurementItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvMeasurementItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryObject).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcMeasurementObject).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryStatus).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcMeasurementStatus).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
