/*
 * Shows incoming invoices in an upper grid and the items of the focused invoice in a lower grid,
 * with toolbar filters for date range, date type and project. ViewReadyAsync first loads lookup
 * lists and user-defined schemas through the command object. It then queries the invoices and only
 * afterwards attaches the binding-source handlers, so the first load does not trigger saves. Grid
 * edits raise ItemChanged on a binding source, which saves the invoice or item through the command
 * while further list events are suspended. A focus change reloads the items, tenders and the
 * lazily created documents panel for the new invoice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraRichEdit;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Invoicing.Properties;
using Misazo.MeldeVan.Module.Views.Documents.IncomingInvoice;
using Misazo.MeldeVan.Application.Tender.Query;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Module.Views.Documents;
using Misazo.MeldeVan.Domain.Custom;
using DevExpress.Data;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Application.IncomingInvoice.Command;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Common.Extensions;
using static Misazo.MeldeVan.Controls.Extensions.DevExpressExtensions;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;

namespace Misazo.MeldeVan.Invoicing.Views.IncomingInvoice;
/// <summary>
/// User control for the invoice view; the designer-built controls in InitializeComponent are wired
/// to data and behaviour in the constructor and in ViewReadyAsync.
/// </summary>
[Localization("43584777-9376-406f-8c73-ce9e31a4fab3")]
public class IncomingInvoiceView : UserControlWithProgressBar, IIncomingInvoiceView
{
    /// <summary>
    /// Restores the saved column layout of both grids at the end of ViewReadyAsync.
    /// </summary>
    private readonly ILayoutManager _layoutManager;
    /// <summary>
    /// Toggle caption read from the designer in the constructor; every path that turns the
    /// no-project filter off puts this caption back.
    /// </summary>
    private readonly string _noProjectCaption;
    /// <summary>
    /// Source of all data, rights, saves, deletes and dialogs; replaced by WithCommand.
    /// </summary>
    private IIncomingInvoiceViewCommand _command;
    /// <summary>
    /// Created on the first expand of the dock panel and kept afterwards, so a null value means the
    /// panel has never been opened.
    /// </summary>
    private IIncomingInvoiceDocView _documentsView;
    /// <summary>
    /// Written by LoadInternalsAsync; when not null it adds JSON-backed properties to every invoice
    /// loaded or added.
    /// </summary>
    private IOpenApiSchema _userDefinedSchema;
    private IOpenApiSchema _userDefinedItemSchema;
    /// <summary>
    /// All tenders for the focused invoice; the item grid's tender editor narrows this list by
    /// project when it opens.
    /// </summary>
    private List<TenderPriceRequest> _tenders;
    /// <summary>
    /// Full result of the last filter query; the grid may be bound to a subset of it while the
    /// no-project toggle is down.
    /// </summary>
    private List<Domain.Entities.IncomingInvoice> _filteredInvoices;
    /// <summary>
    /// Handles of the four filter editors' async change handlers; FilterInvoicesAsync switches
    /// their events off while it sets several filters at once.
    /// </summary>
    private readonly List<IEventFiring> _eventFirings = [];

    private System.ComponentModel.IContainer components;
    private SplitContainerControl splitContainerControl1;
    private GridControl grdcIncomingInvoice;
    private GridControl grdcIncomingInvoiceItem;
    private BarManager barManager1;
    private Bar bar2;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private BindingSource bindSrcIncomingInvoice;
    private BindingSource bindSrcIncomingInvoiceItem;
    private GridColumn colCustomerID;
    private GridColumn colOrderNr;
    private GridColumn colInvoiceNr;
    private GridColumn colInvoiceArrived;
    private GridColumn colInvoiceDate;
    private GridColumn colAmount;
    private GridColumn colProjectID;
    private GridColumn colAdditionID;
    private GridColumn colCostGroupID;
    private GridColumn colAmount1;
    private GridColumn colProportionPercent;
    private GridColumn colImportedCostGroup;
    private BindingSource bindSrcAdditionalCost;
    private BindingSource bindSrcCostGroup;
    private BindingSource bindSrcProject;
    private BindingSource bindSrcCustomer;
    private RepositoryItemDateEdit rpiEditInvoiceArrived;
    private RepositoryItemDateEdit rpiEditInvoiceDate;
    private GridColumn colInvoiceDeadline;
    private RepositoryItemDateEdit rpiEditInvoiceDeadline;
    private GridColumn colReviewer;
    private GridColumn colImportID;
    private BarButtonItem btnPrint;
    private BarStaticItem barStaticItem1;
    private BarEditItem editFilterDateFrom;
    private RepositoryItemDateEdit repositoryItemDateEdit1;
    private BarStaticItem barStaticItem2;
    private BarEditItem editFilterDateTo;
    private RepositoryItemDateEdit repositoryItemDateEdit2;
    private BarStaticItem barStaticItem3;
    private BarEditItem editFilterDateType;
    private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
    private RepositoryItemTextEdit repositoryItemTextEdit1;
    private BarStaticItem barStaticItem4;
    private BarEditItem editFilterProject;
    private BindingSource bindSrcFilterDateType;
    private BarButtonItem barButtonItem1;
    private RepositoryItemGridLookUpEdit riGridLookUpProject2;
    private GridColumn colName;
    private GridColumn colNumber;
    private GridColumn colStatus;
    private RepositoryItemGridLookUpEdit riGridLookUpProject;
    private GridColumn colName1;
    private GridColumn colNumber1;
    private RepositoryItemGridLookUpEdit riGridLookUpCustomer;
    private GridColumn colCode;
    private GridColumn colName2;
    private RepositoryItemGridLookUpEdit riGridLookUpAddition;
    private GridColumn colType;
    private GridColumn colNumber2;
    private GridColumn colName3;
    private RepositoryItemGridLookUpEdit riGridLookUpCostGroup;
    private GridColumn colCode1;
    private GridColumn colDescription;
    private BarButtonItem btnImport;
    private GridColumn colCustomerCode;
    private GridColumn colVoucherNr;
    private Misazo.MeldeVan.Controls.GridView grdvIncomingInvoice;
    private Misazo.MeldeVan.Controls.GridView grdvIncomingInvoiceItem;
    private Misazo.MeldeVan.Controls.GridView repositoryItemGridLookUpEdit1View;
    private Misazo.MeldeVan.Controls.GridView repositoryItemGridLookUpEdit2View;
    private Misazo.MeldeVan.Controls.GridView gridView1;
    private Misazo.MeldeVan.Controls.GridView gridView2;
    private Misazo.MeldeVan.Controls.GridView gridView3;
    private GridColumn colTenderId;
    private RepositoryItemLookUpEdit repositoryTender;
    private RepositoryItemGridLookUpEdit repositoryOrderNr;
    private GridView gridView4;
    private GridColumn colOrderNr2;
    private GridColumn colProjectName;
    private GridColumn colProjectNr2;
    private GridColumn colPriceRequest;
    private GridColumn colAddition;
    private DevExpress.XtraBars.Docking.DockManager dockManager1;
    private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
    private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
    private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerRight;
    private GridColumn colInfo;
    private RepositoryItemButtonEdit repositoryAttachments;
    private GridColumn colStatus1;
    private GridColumn colVismaId;
    private GridColumn colVismaProjectName;
    private GridColumn colVismaProjectNumber;
    private GridColumn colVismaId1;
    private BarButtonItem btnSyncWithVisma;
    private BarButtonItem btnNoProject;

    /// <summary>
    /// Replaces the command given to the constructor; the handlers read _command on each call, so
    /// later actions use the new one.
    /// </summary>
    public void WithCommand(IIncomingInvoiceViewCommand command)
    {
        _command = command;
    }

    /// <summary>
    /// The setter adds grid columns for the schema each time a non-null schema is assigned; a null
    /// value only clears the field.
    /// </summary>
    private IOpenApiSchema UserDefinedSchema
    {
        get => _userDefinedSchema;
        set
        {
            _userDefinedSchema = value;
            if (value is not null)
                grdvIncomingInvoice.AddSchemaColumns(value);
        }
    }

    /// <summary>
    /// Same as UserDefinedSchema, but for the item grid and item rows.
    /// </summary>
    private IOpenApiSchema UserDefinedItemSchema
    {
        get => _userDefinedItemSchema;
        set
        {
            _userDefinedItemSchema = value;
            if (value is not null)
                grdvIncomingInvoiceItem.AddSchemaColumns(value);
        }
    }

    /// <summary>
    /// Rebinding the tender lookup here keeps its display text in step with the list the item
    /// editor filters.
    /// </summary>
    private List<TenderPriceRequest> Tenders
    {
        get { return _tenders; }
        set
        {
            _tenders = value;
            repositoryTender.DataSource = _tenders;
        }
    }

    /// <summary>
    /// The setter decorates the list with schema properties, binds it, and resets the no-project
    /// toggle: unpressed, default caption, and visible only if at least one invoice has
    /// MissingProject set. Assigning null binds nothing and hides the toggle.
    /// </summary>
    private List<Domain.Entities.IncomingInvoice> IncomingInvoices
    {
        get { return _filteredInvoices; }
        set
        {
            _filteredInvoices = value;
            if (_filteredInvoices != null && UserDefinedSchema != null)
                _filteredInvoices.AddJsonProperties(UserDefinedSchema);

            bindSrcIncomingInvoice.DataSource = _filteredInvoices;
            btnNoProject.Down = false;
            // With three invoices of which one lacks a project, Any returns true and the toggle
            // shows; with none, or a null list, it is hidden.
            btnNoProject.Visibility = _filteredInvoices?.Any(p => p.MissingProject) == true ? BarItemVisibility.Always : BarItemVisibility.Never;
            btnNoProject.Caption = _noProjectCaption;
        }
    }

    /// <summary>
    /// Tender picked in the order-number editor, passed to every invoice save until a save result
    /// asks to clear it.
    /// </summary>
    private TenderPriceRequest LastInsertedOrderNr { get; set; }
    /// <summary>
    /// Null when the grid has no current row or the current object is not an invoice.
    /// </summary>
    private Domain.Entities.IncomingInvoice CurrentIncomingInvoice => bindSrcIncomingInvoice.Current as Domain.Entities.IncomingInvoice;

    private List<Domain.Entities.IncomingInvoice> SelectedIncomingInvoices =>
        grdvIncomingInvoice.GetSelectedRows<Domain.Entities.IncomingInvoice>();

    /// <summary>
    /// The getter reads the bound list back, so it holds the instance assigned by
    /// CurrentIncomingInvoiceChangedAsync; that method always assigns a list, even an empty one.
    /// </summary>
    private List<IncomingInvoiceItem> IncomingInvoiceItems
    {
        get => bindSrcIncomingInvoiceItem.DataSource as List<IncomingInvoiceItem>;
        set
        {
            if (value != null && UserDefinedItemSchema != null)
                value.AddJsonProperties(UserDefinedItemSchema);
            bindSrcIncomingInvoiceItem.DataSource = value;
        }
    }

    private IncomingInvoiceItem CurrentIncomingInvoiceItem => bindSrcIncomingInvoiceItem.Current as IncomingInvoiceItem;

    private List<IncomingInvoiceItem> SelectedIncomingInvoiceItems =>
        grdvIncomingInvoiceItem.GetSelectedRows<IncomingInvoiceItem>();

    private List<AdditionalCost> AdditionalCosts
    {
        get => bindSrcAdditionalCost.DataSource as List<AdditionalCost>;
        set => bindSrcAdditionalCost.DataSource = value;
    }

    private List<CostGroup> CostGroups
    {
        get => bindSrcCostGroup.DataSource as List<CostGroup>;
        set => bindSrcCostGroup.DataSource = value;
    }

    private List<ProjectLookupItem> Projects
    {
        get => bindSrcProject.DataSource as List<ProjectLookupItem>;
        set => bindSrcProject.DataSource = value;
    }

    /// <summary>
    /// Assigning the list also resets the date-type filter to None, which gives FilterDateType's
    /// cast a value to unbox.
    /// </summary>
    private List<ListItem> FilterDateTypes
    {
        get => bindSrcFilterDateType.DataSource as List<ListItem>;
        set
        {
            bindSrcFilterDateType.DataSource = value;
            editFilterDateType.EditValue = InvoiceDateType.None;
        }
    }

    private DateTime? FilterDateFrom
    {
        get => editFilterDateFrom.EditValue as DateTime?;
        set => editFilterDateFrom.EditValue = value;
    }

    private DateTime? FilterDateTo
    {
        get => editFilterDateTo.EditValue as DateTime?;
        set => editFilterDateTo.EditValue = value;
    }

    /// <summary>
    /// Null when no project is chosen or the clear button empties the editor, which the query
    /// receives as no project filter.
    /// </summary>
    private Guid? FilterProjectId
    {
        get => editFilterProject.EditValue as Guid?;
        set => editFilterProject.EditValue = value;
    }

    /// <summary>
    /// Direct cast of EditValue; it relies on FilterDateTypes having set the editor to an
    /// InvoiceDateType first.
    /// </summary>
    private InvoiceDateType FilterDateType
    {
        get => (InvoiceDateType)editFilterDateType.EditValue;
        set => editFilterDateType.EditValue = value;
    }

    /// <summary>
    /// Read from the command in LoadInternalsAsync; CheckRights turns it into grid editability, and
    /// the documents panel uses it for ReadOnly.
    /// </summary>
    private bool CanWrite { get; set; }
    private bool CanImport { get; set; }


    /// <summary>
    /// Builds the designer controls first, because every later step here attaches behaviour to
    /// those controls: clear buttons on four lookups, delete menu entries and Delete-key handling
    /// on both grids, a project icon for project-bound cost groups, and async handlers for editor
    /// display, the dock panel and the sync button.
    /// </summary>
    public IncomingInvoiceView(ILayoutManager layoutManager, IIncomingInvoiceViewCommand command)
    {
        _layoutManager = layoutManager;
        _command = command;
        InitializeComponent();

        // create reset functionality
        riGridLookUpAddition.AddClearButton();
        riGridLookUpCostGroup.AddClearButton();
        repositoryTender.AddClearButton();
        riGridLookUpProject.AddClearButton();

        grdvIncomingInvoice.AddAsyncDeleteMenuItem(enabled: () => true, func: TryDeleteSelectedInvoicesAsync);
        grdvIncomingInvoiceItem.AddAsyncDeleteMenuItem(enabled: () => true, func: TryDeleteSelectedItemsAsync);
        gridView3.ApplyIconForRowIndicator<CostGroup>(p => p.ProjectId is not null ? Misazo.MeldeVan.Images.Properties.Resources.project_16x16 : default);

        grdvIncomingInvoice.CustomRowCellEdit += GrdvIncomingInvoice_CustomRowCellEdit;
        btnNoProject.ItemClick += BtnNoProject_ItemClick;

        // Read after InitializeComponent so the designer caption has been applied.
        _noProjectCaption = btnNoProject.Caption;

        grdvIncomingInvoice.OnAsyncKeyUp(grdvIncomingInvoice_KeyUpAsync);
        grdvIncomingInvoiceItem.OnAsyncKeyUp(grdvIncomingInvoiceItem_KeyUpAsync);
        grdvIncomingInvoice.OnAsyncShownEditor(grdvIncomingInvoice_ShownEditorAsync);

        dockPanel1.OnAsyncExpanded(DockPanel1_ExpandedAsync);
        
        btnSyncWithVisma.OnAsyncItemClick(btnSyncWithVisma_ItemClickAsync);
    }

    /// <summary>
    /// The order of steps matters. Rights, lookups and schemas load first so invoices get schema
    /// properties, the from-date is set before the filter handlers exist so it does not trigger a
    /// query, one explicit FilterChangedAsync does the first load, and the AddingNew/ListChanged
    /// handlers come last so binding the loaded lists does not save anything.
    /// </summary>
    protected override async Task ViewReadyAsync()
    {
        HideProgressBar();
        await LoadInternalsAsync();

        // First day of the current month at midnight; on 17 March the filter starts at 1 March,
        // and the to-date stays empty.
        var fromDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

        editFilterDateFrom.EditValue = fromDate;

        // Each filter editor gets the same handler, so any change reruns the whole query under the
        // progress bar.
        _eventFirings.AddRange([
            editFilterDateType.OnAsyncEditValueChanged(Filter_EditValueChangedAsync),
            editFilterProject.OnAsyncEditValueChanged(Filter_EditValueChangedAsync),
            editFilterDateFrom.OnAsyncEditValueChanged(Filter_EditValueChangedAsync),
            editFilterDateTo.OnAsyncEditValueChanged(Filter_EditValueChangedAsync),
        ]);

        grdvIncomingInvoice.OnAsyncFocusedRowObjectChanged(grdvIncomingInvoice_FocusedRowChangedAsync);

        // Loads the invoices once with the initial from-date, then the items of whichever invoice
        // is current.
        await FilterChangedAsync();
        HideProgressBar();

        // Attached only now, so the initial binding of invoices and items cannot raise ItemAdded
        // or ItemChanged into the save logic.
        bindSrcIncomingInvoice.AddingNew += bindSrcIncomingInvoice_AddingNew;
        bindSrcIncomingInvoiceItem.AddingNew += bindSrcIncomingInvoiceItem_AddingNew;
        bindSrcIncomingInvoice.OnAsyncListChanged(bindSrcIncomingInvoice_ListChangedAsync);
        bindSrcIncomingInvoiceItem.OnAsyncListChanged(bindSrcIncomingInvoiceItem_ListChangedAsync);

        // Adds the command's custom reports as a menu on the print button; each report runs under
        // the progress bar.
        var reports = await _command.GetCustomReportsAsync();
        btnPrint.AddCustomReportsMenu(reports, callback: t => WithProgressBarAsync(t));

        CheckRights();
        _layoutManager.ApplyLayout(grdvIncomingInvoice);
        _layoutManager.ApplyLayout(grdvIncomingInvoiceItem);

        riGridLookUpCustomer.EditValueChanged += RiGridLookUpCustomer_EditValueChanged;
        riGridLookUpCustomer.ButtonClick += RiGridLookUpCustomer_ButtonClick;
        
        // Sets the sync button's visibility and enabled state from the current service status; the
        // returned flag is not needed here.
        await EnableVismaSyncAsync();
    }

    /// <summary>
    /// Creates the documents view the first time the panel expands, loads it for the current
    /// invoice (null if none) and docks it into the panel; later expands do nothing, and focus
    /// changes reload it instead.
    /// </summary>
    private async Task DockPanel1_ExpandedAsync(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
    {
        if (_documentsView is null)
        {
            _documentsView = _command.GetDocumentsView();
            await _documentsView.LoadDocumentsAsync(CurrentIncomingInvoice?.Id);
            _documentsView.Dock = DockStyle.Fill;
            _documentsView.ReadOnly = !CanWrite;
            // Copies the documents flag to the current invoice and refreshes the grid, so the info
            // column switches its attachment button on or off.
            _documentsView.Changed += (_, _) =>
            {
                if (CurrentIncomingInvoice is null) return;
                CurrentIncomingInvoice.HasDocuments = _documentsView.HasDocuments;
                grdvIncomingInvoice.RefreshData();
            };

            dockPanel1.ControlContainer.Controls.Add((Control)_documentsView);
        }    
    }

    /// <summary>
    /// Reloads rights, lookups and schemas and then reruns the current filter, all behind one
    /// progress bar.
    /// </summary>
    public override Task ReloadAsync()
    {
        return WithProgressBarAsync(async () =>
        {
            await LoadInternalsAsync();
            await FilterChangedAsync();
        });
    }


    /// <summary>
    /// When a customer is picked in the invoice grid, copies the customer object, id and name onto
    /// the current invoice, taking them from the command's customer list. An id that is not in that
    /// list leaves the invoice unchanged.
    /// </summary>
    private void RiGridLookUpCustomer_EditValueChanged(object sender, EventArgs e)
    {
        if (CurrentIncomingInvoice != null && sender is GridLookUpEdit { EditValue: not null } edit)
        {
            var cid = (Guid)edit.EditValue;
            var customer = _command.GetCustomerList().BindingList.FirstOrDefault(c => c.Id == cid);
            if (customer != null)
            {
                CurrentIncomingInvoice.Customer = customer;
                CurrentIncomingInvoice.CustomerId = customer.Id;
                CurrentIncomingInvoice.CustomerName = customer.Name;
            }
        }
    }

    /// <summary>
    /// The Plus button opens the create-customer dialog; on OK the new customer's id becomes the
    /// editor value, which then runs RiGridLookUpCustomer_EditValueChanged.
    /// </summary>
    private void RiGridLookUpCustomer_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        if (sender is GridLookUpEdit edit)
        { 
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
            {
                using var dlg = _command.GetCreateCustomerView();
                if (dlg.Show() == DialogResult.OK)
                    edit.EditValue = dlg.Customer.Id;
            }
        }
    }

    /// <summary>
    /// New invoice rows start with an empty Guid as Id; ValidateRow gives them a real id, and until
    /// then the list-changed handler skips saving them.
    /// </summary>
    private void bindSrcIncomingInvoice_AddingNew(object sender, AddingNewEventArgs e)
    {
        var newObj = new Domain.Entities.IncomingInvoice { Id = Guid.Empty };
        if (UserDefinedSchema != null)
            newObj.AddJsonProperties(UserDefinedSchema);
        e.NewObject = newObj;
    }

    /// <summary>
    /// Saves the current invoice when one of its properties changes, and keeps the new row focused
    /// when a row is added.
    /// </summary>
    private async Task bindSrcIncomingInvoice_ListChangedAsync(object sender, ListChangedEventArgs e)
    {
        var source = (BindingSource)sender;
        if (bindSrcIncomingInvoice.Current is not Domain.Entities.IncomingInvoice current)
            return;

        // Moving the position to the new index keeps the newly added row current, so
        // CurrentIncomingInvoice refers to it.
        if (e.ListChangedType == ListChangedType.ItemAdded)
        {
            source.Position = e.NewIndex;
            return;
        }

        // Unvalidated new rows still have the empty Guid, so edits to them are not saved until
        // ValidateRow assigns an id.
        if (e.ListChangedType != ListChangedType.ItemChanged || current.Id == Guid.Empty)
            return;

        // Both sources stop raising list events during the save, so changes the save makes to the
        // invoice or its items do not start another save; the finally block turns them back on
        // even when the save throws.
        bindSrcIncomingInvoiceItem.RaiseListChangedEvents = false;
        source.RaiseListChangedEvents = false;

        try
        {
            await WithProgressBarAsync(async () =>
            {
                var result = await _command.SaveIncomingInvoiceAsync(CurrentIncomingInvoice, IncomingInvoiceItems, LastInsertedOrderNr);
                // The save result decides whether the pending order-number tender is used up.
                if (result.ClearLastInsertedOrderNr)
                    LastInsertedOrderNr = null;

                // Only a customer change refreshes the tender list, and this call passes false for
                // the second argument instead of the true used on focus change.
                if (result.CustomerChanged)
                    Tenders = await _command.GetTenderPriceRequestsAsync(CurrentIncomingInvoice.Id, false);

            });
        }
        finally
        {
            bindSrcIncomingInvoiceItem.RaiseListChangedEvents = true;
            source.RaiseListChangedEvents = true;
        }
        // Refreshing the item grid recalculates its footer, which is derived from the invoice
        // Amount.
        grdvIncomingInvoiceItem.RefreshData();
    }

    /// <summary>
    /// New items belong to the current invoice; ShowingEditor cancels every editor when no invoice
    /// is current, so CurrentIncomingInvoice is expected to be set here.
    /// </summary>
    private void bindSrcIncomingInvoiceItem_AddingNew(object sender, AddingNewEventArgs e)
    {
        var newObj = new IncomingInvoiceItem { Id = Guid.Empty, IncomingInvoiceId = CurrentIncomingInvoice.Id };

        // first row has default of 100%
        if (IncomingInvoiceItems.Count == 0 && newObj.ProportionPercent == decimal.Zero)
            newObj.ProportionPercent = 100;

        if (UserDefinedItemSchema != null)
            newObj.AddJsonProperties(UserDefinedItemSchema);

        e.NewObject = newObj;
    }

    /// <summary>
    /// Focuses newly added item rows and saves changed ones, keeping the parent's MissingProject
    /// flag and the no-project filter in step with each change.
    /// </summary>
    private async Task bindSrcIncomingInvoiceItem_ListChangedAsync(object sender, ListChangedEventArgs e)
    {
        var source = (BindingSource)sender;

        switch (e.ListChangedType)
        {
            case ListChangedType.ItemAdded:
                {
                    source.Position = e.NewIndex;
                    break;
                }
            case ListChangedType.ItemChanged:
                if (CurrentIncomingInvoiceItem != null)
                {
                    // Recomputed from all items: with items for projects A and null the flag is
                    // true; once the second item gets a project it becomes false.
                    CurrentIncomingInvoice.MissingProject = IncomingInvoiceItems.Any(p => !p.ProjectId.HasValue);

                    // List events are off during the save so changes it makes to the item do not
                    // come back here as another ItemChanged.
                    source.RaiseListChangedEvents = false;
                    try
                    {
                        await WithProgressBarAsync(() => _command.SaveIncomingInvoiceItemAsync(CurrentIncomingInvoice, CurrentIncomingInvoiceItem));
                    }
                    finally
                    {
                        source.RaiseListChangedEvents = true;
                    }
                    // While the toggle is down the grid shows only invoices missing a project, so
                    // the bound subset must be rebuilt after every item save.
                    if (btnNoProject.Down)
                    {
                        // callback from save when a value is set, update grid accordingly.
                        // then check if we have other items without project.
                        if (!_filteredInvoices.Any(p => p.MissingProject))
                        {
                            // no other row is missing project, revert caption, filter and update grid
                            btnNoProject.Down = false;
                            btnNoProject.Visibility = BarItemVisibility.Never;
                            btnNoProject.Caption = _noProjectCaption;
                            bindSrcIncomingInvoice.DataSource = _filteredInvoices;
                        }
                        else
                        {
                            // else there is more rows, update grid with filtered list
                            bindSrcIncomingInvoice.DataSource = _filteredInvoices.FindAll(p => p.MissingProject);
                        }
                    }

                    grdvIncomingInvoiceItem.RefreshData();
                }

                break;
        }
    }

    /// <summary>
    /// Rejects an invoice row that has no invoice date, or else no customer, with a resource
    /// message. A valid new row gets a time-ordered version 7 Guid, after which its edits pass the
    /// list-changed handler's empty-Id check and are saved.
    /// </summary>
    private void grdvIncomingInvoice_ValidateRow(object sender, ValidateRowEventArgs e)
    {
        if (e.Row is not Domain.Entities.IncomingInvoice row)
            return;

        if (row.InvoiceDate == null)
        {
            e.ErrorText = Resources.InvoiceDateEmpty;
            e.Valid = false;
        }
        else if (!row.CustomerId.HasValue)
        {
            e.ErrorText = Resources.InvoiceCustomerEmpty;
            e.Valid = false;
        }

        if (e.Valid && row.IsAdded())
        {
            row.Id = Guid.CreateVersion7();
        }
    }

    /// <summary>
    /// Only the Delete key acts; every other key returns a completed task.
    /// </summary>
    private Task grdvIncomingInvoice_KeyUpAsync(object sender, KeyEventArgs e)
    {
        return e.KeyCode != Keys.Delete
        ? Task.CompletedTask
        : TryDeleteSelectedInvoicesAsync();
    }

    /// <summary>
    /// Reloads tenders and items for the newly focused invoice, then enables the item grid only
    /// when an invoice is current, and reloads the documents panel only if it has already been
    /// created.
    /// </summary>
    private async Task grdvIncomingInvoice_FocusedRowChangedAsync(object sender, FocusedRowObjectChangedEventArgs e)
    {
        await WithProgressBarAsync(CurrentIncomingInvoiceChangedAsync);

        grdcIncomingInvoiceItem.Enabled = (CurrentIncomingInvoice != null);

        if (_documentsView != null)
            await _documentsView.LoadDocumentsAsync(CurrentIncomingInvoice?.Id);
    }

    /// <summary>
    /// With no current invoice every item editor is cancelled.
    /// </summary>
    private void grdvIncomingInvoiceItem_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
    {
        var grdv = (GridView)sender;
        var invoice = CurrentIncomingInvoice;
        var row = grdv.GetRow(grdv.FocusedRowHandle) as IncomingInvoiceItem;

        // only allow opening project selection on new row
        e.Cancel = invoice == null || (grdv.FocusedColumn != colProjectID && row == null);
    }

    /// <summary>
    /// The info cell gets the attachment button editor only for invoices that have documents; other
    /// rows keep the column's default editor.
    /// </summary>
    private void GrdvIncomingInvoice_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
    {
        if (e.Column == colInfo)
        {
            if (grdvIncomingInvoice.GetRow(e.RowHandle) is Domain.Entities.IncomingInvoice invoice && invoice.HasDocuments)
                e.RepositoryItem = repositoryAttachments;
        }
    }

    /// <summary>
    /// The order-number column uses the tender lookup only while a cell is being edited; the rest
    /// of the time it shows the plain text value.
    /// </summary>
    private void grdvIncomingInvoice_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
    {
        if (e.Column == colOrderNr)
        {
            e.RepositoryItem = repositoryOrderNr;
        }
    }

    /// <summary>
    /// Fills the order-number and customer editors with row-specific data each time one opens,
    /// instead of using a shared list.
    /// </summary>
    private async Task grdvIncomingInvoice_ShownEditorAsync(object sender, EventArgs e)
    {
        var grdv = (GridView)sender;
        if (grdv.FocusedColumn == colOrderNr)
        {
            if (grdv.ActiveEditor is LookUpEditBase edit)
            {
                if (grdv.GetRow(grdv.FocusedRowHandle) is Domain.Entities.IncomingInvoice invoice)
                {
                    // only contains tenders that have a price request,
                    // so we filter out those with an empty ordernr.
                    var tenders = await _command.GetTenderPriceRequestsAsync(invoice.Id, false);
                    edit.Properties.DataSource = tenders.FindAll(p => !string.IsNullOrEmpty(p.OrderNr));
                }
            }
        }

        // Offers active customers whose name is not the literal below, plus the invoice's current
        // customer even if that one is excluded, so the existing value can still be displayed.
        if (grdv.FocusedColumn == colCustomerID)
        {
            if (grdv.ActiveEditor is GridLookUpEdit edit)
            {
                // extract invoice
                var invoice = grdv.GetRow(grdv.FocusedRowHandle) as Domain.Entities.IncomingInvoice;

                // filter order, not active or not selected.
                edit.Properties.DataSource = _command.GetCustomerList().BindingList.Where(p => 
                    (p.Name != "Slettet kontakt" && p.IsActive) || 
                    p.Id == invoice?.CustomerId).ToList();
            }
        }
    }

    /// <summary>
    /// Stores the row under the popup's focus as the tender passed to the next invoice save; typed
    /// text that matches no row leaves null here.
    /// </summary>
    private void repositoryOrderNr_EditValueChanged(object sender, EventArgs e)
    {
        if (sender is GridLookUpEdit edit)
        {
            LastInsertedOrderNr = edit.Properties.View.GetRow(edit.Properties.View.FocusedRowHandle) as TenderPriceRequest;
        }
    }

    private Task grdvIncomingInvoiceItem_KeyUpAsync(object sender, KeyEventArgs e)
    {
        return e.KeyCode != Keys.Delete
        ? Task.CompletedTask
        : TryDeleteSelectedItemsAsync();
    }

    /// <summary>
    /// Limits each item lookup to the item's project when the editor opens. The addition list is
    /// empty until the item has a project.
    /// </summary>
    private void grdvIncomingInvoiceItem_ShownEditor(object sender, EventArgs e)
    {
        var grdv = (GridView)sender;
        if (grdv.FocusedColumn == colAdditionID)
        {
            if (grdv.ActiveEditor is LookUpEditBase edit)
                edit.Properties.DataSource = CurrentIncomingInvoiceItem is { ProjectId: not null }
                    ? AdditionalCosts.FindAll(c => c.ProjectId == CurrentIncomingInvoiceItem.ProjectId)
                    : [];
        }
        // An item without a project matches only tenders whose ProjectId is also null.
        if (grdv.FocusedColumn == colTenderId)
            if (grdv.ActiveEditor is LookUpEditBase edit)
                edit.Properties.DataSource = Tenders.FindAll(p => p.ProjectId == CurrentIncomingInvoiceItem?.ProjectId);

        // Cost groups with no project are offered for every item; project-bound ones only for
        // items of the same project.
        if (grdv.FocusedColumn == colCostGroupID)
            if (grdv.ActiveEditor is LookUpEditBase edit)
                edit.Properties.DataSource = CostGroups.FindAll(p => p.ProjectId is null || p.ProjectId == CurrentIncomingInvoiceItem?.ProjectId);
    }


    /// <summary>
    /// Turns the Amount footer into the part of the invoice amount not yet covered by items: it
    /// starts from the invoice total and subtracts each item amount.
    /// </summary>
    private void grdvIncomingInvoiceItem_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
    {
        if (e.Item is GridSummaryItem item)
        {
            // Invoice 1000 with items 600 and 300 gives 1000 - 600 - 300 = 100; with no current
            // invoice it starts at 0 and goes negative.
            if (item.FieldName == "Amount")
                if (e.SummaryProcess == CustomSummaryProcess.Start)
                    e.TotalValue = CurrentIncomingInvoice?.Amount ?? 0.0M;
                else if (e.SummaryProcess == CustomSummaryProcess.Calculate)
                    e.TotalValue = (decimal)e.TotalValue - (decimal)e.FieldValue;
        }
    }

    /// <summary>
    /// Shared by the order-number popup and the project popup: an addition id is shown as that
    /// addition's Fullname, and a ProjectStatus as its name. An id with no matching addition shows
    /// empty text.
    /// </summary>
    private void gridView4_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
    {
        if (e.Column.Name == colAddition.Name)
        {
            if (e.Value != null)
            {
                e.DisplayText = AdditionalCosts.FirstOrDefault(p => p.Id == ((Guid?)e.Value))?.Fullname;
            }
        }
        else if (e.Column.Name == colStatus.Name && e.Value is ProjectStatus status)
            e.DisplayText = status.GetName();
    }

    /// <summary>
    /// Any filter edit reloads the invoices behind the progress bar.
    /// </summary>
    private Task Filter_EditValueChangedAsync(object sender, EventArgs e)
    {
        return WithProgressBarAsync(FilterChangedAsync);
    }

    /// <summary>
    /// Reads Down as the new toggle state: down binds only invoices missing a project and shows the
    /// show-all caption, up binds the full filtered list again.
    /// </summary>
    private void BtnNoProject_ItemClick(object sender, ItemClickEventArgs e)
    {
        bindSrcIncomingInvoice.DataSource = btnNoProject.Down
            ? _filteredInvoices.FindAll(p => p.MissingProject)
            : _filteredInvoices;
        btnNoProject.Caption = btnNoProject.Down
            ? Resources.ShowAll 
            : _noProjectCaption;
    }

    #region Buttons

    /// <summary>
    /// Prints the full filtered list together with the current filter values, even while the grid
    /// shows the no-project subset.
    /// </summary>
    private void btnPrint_ItemClick(object sender, ItemClickEventArgs e)
    {
        _command.Print(IncomingInvoices, FilterProjectId, FilterDateType, FilterDateFrom, FilterDateTo);
    }

    private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
    {
        _command.ShowHelp(HelpChapters.Invoicing_LinkInvoiceRowToPriceRequestOrder);
    }

    private void btnImport_ItemClick(object sender, ItemClickEventArgs e)
    {
        _command.ImportInvoices();
    }

    /// <summary>
    /// Checks the service status first, which also updates the button, and then whether a sync is
    /// already running; only after both checks pass does it request a sync.
    /// </summary>
    private async Task btnSyncWithVisma_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        var enabled = await EnableVismaSyncAsync();
        if (!enabled)
        {
            this.ShowWarning(Resources.ServiceTemporarilyUnavailable);
            return;
        }

        var isAlreadyInProgress = await _command.IsVismaSyncInProgressAsync();
        if (isAlreadyInProgress)
        {
            this.ShowWarning(Resources.SyncInProgressWarning);
            return;
        }

        await _command.RequestVismaSyncAsync();

        // Waits up to five minutes for processing; the dialog gets a separate message for the
        // timeout case.
        using var progress = new ProgressDialog(
            ct => _command.WaitForVismaSyncProcessingAsync(ct),
            TimeSpan.FromMinutes(5))
        {
            Caption = Resources.VismaSyncProgress,
            Message = Resources.SynchronizationIsInProgress,
            TimeoutMessage = Resources.OperationTimeoutSyncContinuing
        };

        // Data is reloaded only when the dialog ends with OK.
        if (progress.Show() == DialogResult.OK)
        {
            this.ShowInfo(Resources.SynchronizationCompletedSuccessfully);
            await ReloadAsync();
        }
    }
    #endregion

    #region Public
    /// <summary>
    /// Refreshes only the addition lookup list, leaving the invoices and items untouched.
    /// </summary>
    public async Task ReloadAdditionalCostsAsync()
    {
        AdditionalCosts = await _command.GetAdditionalCostsAsync();
    }

    /// <summary>
    /// Sets all four filters from outside, with the project cleared and the date type None, then
    /// runs a single query.
    /// </summary>
    public async Task FilterInvoicesAsync(DateTime? dateFrom, DateTime? dateTo)
    {
        // Without this, each of the four assignments would fire its change handler and start its
        // own query.
        _eventFirings.ForEach(c => c.RaiseEvents = false);
        FilterDateFrom = dateFrom;
        FilterDateTo = dateTo;
        FilterProjectId = null;
        FilterDateType = InvoiceDateType.None;
        _eventFirings.ForEach(c => c.RaiseEvents = true);

        await FilterChangedAsync();
    }
    #endregion

    #region Private Method
    /// <summary>
    /// Asks for confirmation, deletes the selected invoices through the command, then removes them
    /// from the full list and from the bound list.
    /// </summary>
    private async Task TryDeleteSelectedInvoicesAsync()
    {
        if (ShowYesNoWarning(Resources.DeleteSelectedIncomingInvoices))
        {
            // Events stay off while rows are removed, so the removals do not reach the
            // list-changed save logic; ResetBindings then refreshes the grid once.
            bindSrcIncomingInvoice.RaiseListChangedEvents = false;

            try
            {
                await WithProgressBarAsync(() => _command.DeleteIncomingInvoiceAsync(SelectedIncomingInvoices));

                foreach (var invoice in SelectedIncomingInvoices)
                {
                    IncomingInvoices.Remove(invoice);
                    (bindSrcIncomingInvoice.DataSource as List<Domain.Entities.IncomingInvoice>)?.Remove(invoice);
                }
            }
            finally
            {
                bindSrcIncomingInvoice.RaiseListChangedEvents = true;
            }
            bindSrcIncomingInvoice.ResetBindings(false);
        }
    }

    /// <summary>
    /// Same flow as the invoice delete, for the selected items of the current invoice.
    /// </summary>
    private async Task TryDeleteSelectedItemsAsync()
    {
        if (ShowYesNoWarning(Resources.DeleteSelectedIncomingInvoiceRows))
        {
            bindSrcIncomingInvoiceItem.RaiseListChangedEvents = false;

            try
            {
                await WithProgressBarAsync(() => _command.DeleteIncomingInvoiceItemAsync(SelectedIncomingInvoiceItems));

                foreach (var item in SelectedIncomingInvoiceItems)
                    IncomingInvoiceItems.Remove(item);
            }
            finally
            {
                bindSrcIncomingInvoiceItem.RaiseListChangedEvents = true;
            }
            bindSrcIncomingInvoiceItem.ResetBindings(false);
        }
    }

    /// <summary>
    /// Applies the rights read by LoadInternalsAsync; both grids become read-only without write
    /// access.
    /// </summary>
    private void CheckRights()
    {
        grdvIncomingInvoice.OptionsBehavior.Editable = CanWrite;
        grdvIncomingInvoiceItem.OptionsBehavior.Editable = CanWrite;
        btnImport.Enabled = CanImport;
    }

    /// <summary>
    /// Maps the service status to the button: hidden when not present, shown and enabled when
    /// available, shown but disabled when disabled. Other statuses leave the button as it was.
    /// </summary>
    private async Task<bool> EnableVismaSyncAsync()
    {
        switch (await _command.GetVismaStatusAsync())
        {
            case ServiceStatus.NotPresent:
                btnSyncWithVisma.Visibility = BarItemVisibility.Never;
                break;
            case ServiceStatus.Available:
                btnSyncWithVisma.Visibility = BarItemVisibility.Always;
                btnSyncWithVisma.Enabled = true;
                break;
            case ServiceStatus.Disabled:
                btnSyncWithVisma.Visibility = BarItemVisibility.Always;
                btnSyncWithVisma.Enabled = false;
                break;
        }

        // True only for a visible, enabled button, so a NotPresent status returns false whatever
        // Enabled was.
        return btnSyncWithVisma.Visibility == BarItemVisibility.Always && btnSyncWithVisma.Enabled;
    }

    /// <summary>
    /// Loads rights and every lookup used by the grids; the schemas must be set before invoices or
    /// items are bound so they get the schema properties.
    /// </summary>
    private async Task LoadInternalsAsync()
    {
        CanWrite = await _command.HasWriteAccessAsync();

        CanImport = await _command.HasImportAccessAsync();

        bindSrcCustomer.DataSource = _command.GetCustomerList().BindingList;

        // Each assignment adds schema columns to its grid when the schema is not null.
        UserDefinedSchema = await _command.GetIncomingInvoiceSchemaAsync();
        UserDefinedItemSchema = await _command.GetIncomingInvoiceItemSchemaAsync();
        Projects = await _command.GetProjectLookupItemsAsync();
        CostGroups = await _command.GetCostGroupsAsync();
        AdditionalCosts = await _command.GetAdditionalCostsAsync();
        FilterDateTypes = _command.GetFilterDateTypes();
    }

    /// <summary>
    /// Rebinding the invoices changes the current row, so the items and tenders are reloaded to
    /// match it.
    /// </summary>
    private async Task FilterChangedAsync()
    {
        IncomingInvoices = await _command.GetIncomingInvoicesAsync(FilterDateFrom, FilterDateTo, FilterDateType, FilterProjectId);

        await CurrentIncomingInvoiceChangedAsync();
    }

    /// <summary>
    /// Only a current, already saved invoice loads tenders (including those from items) and items;
    /// otherwise both lists become empty, so the item grid never keeps a previous invoice's rows.
    /// </summary>
    private async Task CurrentIncomingInvoiceChangedAsync()
    {
        if (CurrentIncomingInvoice is not null && !CurrentIncomingInvoice.IsAdded())
        {
            Tenders = await _command.GetTenderPriceRequestsAsync(CurrentIncomingInvoice.Id, includeFromItems: true);
            IncomingInvoiceItems = await _command.GetIncomingInvoiceItemsAsync(CurrentIncomingInvoice.Id);
        }
        else
        {
            Tenders = [];
            IncomingInvoiceItems = [];
        }
    }
    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Disposes the designer container, which owns the binding sources and managers created with
    /// it.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: a vertical split with invoices above and items below, a toolbar with the
    /// filter editors and buttons, and a right auto-hide dock panel that later hosts the documents
    /// view. It also wires the validation, editor and summary handlers, and it loads the Amount
    /// footer's summary type from resources.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(IncomingInvoiceView));
        DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
        splitContainerControl1 = new SplitContainerControl();
        grdcIncomingInvoice = new GridControl();
        bindSrcIncomingInvoice = new BindingSource(components);
        grdvIncomingInvoice = new Misazo.MeldeVan.Controls.GridView();
        colCustomerID = new GridColumn();
        riGridLookUpCustomer = new RepositoryItemGridLookUpEdit();
        bindSrcCustomer = new BindingSource(components);
        gridView1 = new Misazo.MeldeVan.Controls.GridView();
        colCode = new GridColumn();
        colName2 = new GridColumn();
        colCustomerCode = new GridColumn();
        colInvoiceDate = new GridColumn();
        rpiEditInvoiceDate = new RepositoryItemDateEdit();
        colInvoiceNr = new GridColumn();
        colOrderNr = new GridColumn();
        colInvoiceArrived = new GridColumn();
        rpiEditInvoiceArrived = new RepositoryItemDateEdit();
        colInvoiceDeadline = new GridColumn();
        rpiEditInvoiceDeadline = new RepositoryItemDateEdit();
        colAmount = new GridColumn();
        colInfo = new GridColumn();
        colReviewer = new GridColumn();
        colImportID = new GridColumn();
        colVoucherNr = new GridColumn();
        colVismaId = new GridColumn();
        colVismaProjectName = new GridColumn();
        colVismaProjectNumber = new GridColumn();
        repositoryOrderNr = new RepositoryItemGridLookUpEdit();
        gridView4 = new GridView();
        colOrderNr2 = new GridColumn();
        colProjectName = new GridColumn();
        colProjectNr2 = new GridColumn();
        colPriceRequest = new GridColumn();
        colAddition = new GridColumn();
        repositoryAttachments = new RepositoryItemButtonEdit();
        grdcIncomingInvoiceItem = new GridControl();
        bindSrcIncomingInvoiceItem = new BindingSource(components);
        grdvIncomingInvoiceItem = new Misazo.MeldeVan.Controls.GridView();
        colProjectID = new GridColumn();
        riGridLookUpProject2 = new RepositoryItemGridLookUpEdit();
        bindSrcProject = new BindingSource(components);
        repositoryItemGridLookUpEdit1View = new Misazo.MeldeVan.Controls.GridView();
        colName = new GridColumn();
        colNumber = new GridColumn();
        colStatus = new GridColumn();
        colTenderId = new GridColumn();
        repositoryTender = new RepositoryItemLookUpEdit();
        colAdditionID = new GridColumn();
        riGridLookUpAddition = new RepositoryItemGridLookUpEdit();
        bindSrcAdditionalCost = new BindingSource(components);
        gridView2 = new Misazo.MeldeVan.Controls.GridView();
        colType = new GridColumn();
        colNumber2 = new GridColumn();
        colName3 = new GridColumn();
        colStatus1 = new GridColumn();
        colCostGroupID = new GridColumn();
        riGridLookUpCostGroup = new RepositoryItemGridLookUpEdit();
        bindSrcCostGroup = new BindingSource(components);
        gridView3 = new Misazo.MeldeVan.Controls.GridView();
        colCode1 = new GridColumn();
        colDescription = new GridColumn();
        colAmount1 = new GridColumn();
        colProportionPercent = new GridColumn();
        colImportedCostGroup = new GridColumn();
        colVismaId1 = new GridColumn();
        barManager1 = new BarManager(components);
        bar2 = new Bar();
        btnPrint = new BarButtonItem();
        barStaticItem1 = new BarStaticItem();
        editFilterDateFrom = new BarEditItem();
        repositoryItemDateEdit1 = new RepositoryItemDateEdit();
        barStaticItem2 = new BarStaticItem();
        editFilterDateTo = new BarEditItem();
        repositoryItemDateEdit2 = new RepositoryItemDateEdit();
        barStaticItem3 = new BarStaticItem();
        editFilterDateType = new BarEditItem();
        repositoryItemLookUpEdit1 = new RepositoryItemLookUpEdit();
        bindSrcFilterDateType = new BindingSource(components);
        barStaticItem4 = new BarStaticItem();
        editFilterProject = new BarEditItem();
        riGridLookUpProject = new RepositoryItemGridLookUpEdit();
        repositoryItemGridLookUpEdit2View = new Misazo.MeldeVan.Controls.GridView();
        colNumber1 = new GridColumn();
        colName1 = new GridColumn();
        barButtonItem1 = new BarButtonItem();
        btnNoProject = new BarButtonItem();
        btnImport = new BarButtonItem();
        btnSyncWithVisma = new BarButtonItem();
        barDockControlTop = new BarDockControl();
        barDockControlBottom = new BarDockControl();
        barDockControlLeft = new BarDockControl();
        barDockControlRight = new BarDockControl();
        dockManager1 = new DevExpress.XtraBars.Docking.DockManager(components);
        hideContainerRight = new DevExpress.XtraBars.Docking.AutoHideContainer();
        dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
        dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
        repositoryItemTextEdit1 = new RepositoryItemTextEdit();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
        splitContainerControl1.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
        splitContainerControl1.Panel2.SuspendLayout();
        splitContainerControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)grdcIncomingInvoice).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcIncomingInvoice).BeginInit();
        ((System.ComponentModel.ISupportInitialize)grdvIncomingInvoice).BeginInit();
        ((System.ComponentModel.ISupportInitialize)riGridLookUpCustomer).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCustomer).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditInvoiceDate).BeginInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditInvoiceDate.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditInvoiceArrived).BeginInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditInvoiceArrived.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditInvoiceDeadline).BeginInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditInvoiceDeadline.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryOrderNr).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridView4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryAttachments).BeginInit();
        ((System.ComponentModel.ISupportInitialize)grdcIncomingInvoiceItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcIncomingInvoiceItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)grdvIncomingInvoiceItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)riGridLookUpProject2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcProject).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemGridLookUpEdit1View).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryTender).BeginInit();
        ((System.ComponentModel.ISupportInitialize)riGridLookUpAddition).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcAdditionalCost).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridView2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)riGridLookUpCostGroup).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCostGroup).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridView3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit1.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit2.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcFilterDateType).BeginInit();
        ((System.ComponentModel.ISupportInitialize)riGridLookUpProject).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemGridLookUpEdit2View).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).BeginInit();
        hideContainerRight.SuspendLayout();
        dockPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).BeginInit();
        SuspendLayout();
        // 
        // splitContainerControl1
        // 
        resources.ApplyResources(splitContainerControl1, "splitContainerControl1");
        splitContainerControl1.Horizontal = false;
        splitContainerControl1.Name = "splitContainerControl1";
        // 
        // splitContainerControl1.Panel1
        // 
        splitContainerControl1.Panel1.Controls.Add(grdcIncomingInvoice);
        resources.ApplyResources(splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
        // 
        // splitContainerControl1.Panel2
        // 
        splitContainerControl1.Panel2.Controls.Add(grdcIncomingInvoiceItem);
        resources.ApplyResources(splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
        splitContainerControl1.SplitterPosition = 255;
        // 
        // grdcIncomingInvoice
        // 
        grdcIncomingInvoice.DataSource = bindSrcIncomingInvoice;
        resources.ApplyResources(grdcIncomingInvoice, "grdcIncomingInvoice");
        grdcIncomingInvoice.MainView = grdvIncomingInvoice;
        grdcIncomingInvoice.Name = "grdcIncomingInvoice";
        grdcIncomingInvoice.RepositoryItems.AddRange(new RepositoryItem[] { rpiEditInvoiceArrived, rpiEditInvoiceDate, rpiEditInvoiceDeadline, riGridLookUpCustomer, repositoryOrderNr, repositoryAttachments });
        grdcIncomingInvoice.ViewCollection.AddRange(new BaseView[] { grdvIncomingInvoice });
        // 
        // bindSrcIncomingInvoice
        // 
        bindSrcIncomingInvoice.DataSource = typeof(Domain.Entities.IncomingInvoice);
        // 
        // grdvIncomingInvoice
        // 
        grdvIncomingInvoice.Columns.AddRange(new GridColumn[] { colCustomerID, colCustomerCode, colInvoiceDate, colInvoiceNr, colOrderNr, colInvoiceArrived, colInvoiceDeadline, colAmount, colInfo, colReviewer, colImportID, colVoucherNr, colVismaId, colVismaProjectName, colVismaProjectNumber });
        grdvIncomingInvoice.GridControl = grdcIncomingInvoice;
        grdvIncomingInvoice.Name = "grdvIncomingInvoice";
        grdvIncomingInvoice.OptionsSelection.MultiSelect = true;
        grdvIncomingInvoice.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
        grdvIncomingInvoice.OptionsView.ShowDetailButtons = false;
        grdvIncomingInvoice.CustomRowCellEditForEditing += grdvIncomingInvoice_CustomRowCellEditForEditing;
        grdvIncomingInvoice.ValidateRow += grdvIncomingInvoice_ValidateRow;
        // 
        // colCustomerID
        // 
        resources.ApplyResources(colCustomerID, "colCustomerID");
        colCustomerID.ColumnEdit = riGridLookUpCustomer;
        colCustomerID.FieldName = "CustomerId";
        colCustomerID.Name = "colCustomerID";
        // 
        // riGridLookUpCustomer
        // 
        resources.ApplyResources(riGridLookUpCustomer, "riGridLookUpCustomer");
        riGridLookUpCustomer.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("riGridLookUpCustomer.Buttons")), new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("riGridLookUpCustomer.Buttons1")) });
        riGridLookUpCustomer.DataSource = bindSrcCustomer;
        riGridLookUpCustomer.DisplayMember = "Name";
        riGridLookUpCustomer.Name = "riGridLookUpCustomer";
        riGridLookUpCustomer.PopupView = gridView1;
        riGridLookUpCustomer.ValueMember = "Id";
        // 
        // bindSrcCustomer
        // 
        bindSrcCustomer.DataSource = typeof(Customer);
        // 
        // gridView1
        // 
        gridView1.Columns.AddRange(new GridColumn[] { colCode, colName2 });
        gridView1.FocusRectStyle = DrawFocusRectStyle.RowFocus;
        gridView1.Name = "gridView1";
        gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
        gridView1.OptionsView.ShowGroupPanel = false;
        // 
        // colCode
        // 
        resources.ApplyResources(colCode, "colCode");
        colCode.FieldName = "Code";
        colCode.Name = "colCode";
        // 
        // colName2
        // 
        resources.ApplyResources(colName2, "colName2");
        colName2.FieldName = "Name";
        colName2.Name = "colName2";
        // 
        // colCustomerCode
        // 
        colCustomerCode.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
        colCustomerCode.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colCustomerCode, "colCustomerCode");
        colCustomerCode.FieldName = "Customer.Code";
        colCustomerCode.Name = "colCustomerCode";
        colCustomerCode.OptionsColumn.AllowEdit = false;
        colCustomerCode.OptionsColumn.ReadOnly = true;
        // 
        // colInvoiceDate
        // 
        resources.ApplyResources(colInvoiceDate, "colInvoiceDate");
        colInvoiceDate.ColumnEdit = rpiEditInvoiceDate;
        colInvoiceDate.FieldName = "InvoiceDate";
        colInvoiceDate.Name = "colInvoiceDate";
        // 
        // rpiEditInvoiceDate
        // 
        resources.ApplyResources(rpiEditInvoiceDate, "rpiEditInvoiceDate");
        rpiEditInvoiceDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditInvoiceDate.Buttons")) });
        rpiEditInvoiceDate.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        rpiEditInvoiceDate.DisplayFormat.FormatString = "{0:dd.MM.yyyy}";
        rpiEditInvoiceDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        rpiEditInvoiceDate.EditFormat.FormatString = "{0:dd.MM.yyyy}";
        rpiEditInvoiceDate.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        rpiEditInvoiceDate.Name = "rpiEditInvoiceDate";
        // 
        // colInvoiceNr
        // 
        resources.ApplyResources(colInvoiceNr, "colInvoiceNr");
        colInvoiceNr.FieldName = "InvoiceNr";
        colInvoiceNr.Name = "colInvoiceNr";
        // 
        // colOrderNr
        // 
        resources.ApplyResources(colOrderNr, "colOrderNr");
        colOrderNr.FieldName = "OrderNr";
        colOrderNr.Name = "colOrderNr";
        // 
        // colInvoiceArrived
        // 
        resources.ApplyResources(colInvoiceArrived, "colInvoiceArrived");
        colInvoiceArrived.ColumnEdit = rpiEditInvoiceArrived;
        colInvoiceArrived.FieldName = "InvoiceArrived";
        colInvoiceArrived.Name = "colInvoiceArrived";
        // 
        // rpiEditInvoiceArrived
        // 
        resources.ApplyResources(rpiEditInvoiceArrived, "rpiEditInvoiceArrived");
        rpiEditInvoiceArrived.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditInvoiceArrived.Buttons")) });
        rpiEditInvoiceArrived.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        rpiEditInvoiceArrived.DisplayFormat.FormatString = "{0:dd.MM.yyyy}";
        rpiEditInvoiceArrived.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        rpiEditInvoiceArrived.EditFormat.FormatString = "{0:dd.MM.yyyy}";
        rpiEditInvoiceArrived.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        rpiEditInvoiceArrived.Name = "rpiEditInvoiceArrived";
        // 
        // colInvoiceDeadline
        // 
        resources.ApplyResources(colInvoiceDeadline, "colInvoiceDeadline");
        colInvoiceDeadline.ColumnEdit = rpiEditInvoiceDeadline;
        colInvoiceDeadline.FieldName = "InvoiceDeadline";
        colInvoiceDeadline.Name = "colInvoiceDeadline";
        // 
        // rpiEditInvoiceDeadline
        // 
        resources.ApplyResources(rpiEditInvoiceDeadline, "rpiEditInvoiceDeadline");
        rpiEditInvoiceDeadline.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditInvoiceDeadline.Buttons")) });
        rpiEditInvoiceDeadline.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        rpiEditInvoiceDeadline.DisplayFormat.FormatString = "{0:dd.MM.yyyy}";
        rpiEditInvoiceDeadline.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        rpiEditInvoiceDeadline.EditFormat.FormatString = "{0:dd.MM.yyyy}";
        rpiEditInvoiceDeadline.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        rpiEditInvoiceDeadline.Name = "rpiEditInvoiceDeadline";
        // 
        // colAmount
        // 
        resources.ApplyResources(colAmount, "colAmount");
        colAmount.DisplayFormat.FormatString = "{0:n2}";
        colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colAmount.FieldName = "Amount";
        colAmount.Name = "colAmount";
        // 
        // colInfo
        // 
        resources.ApplyResources(colInfo, "colInfo");
        colInfo.MaxWidth = 30;
        colInfo.MinWidth = 30;
        colInfo.Name = "colInfo";
        colInfo.OptionsColumn.AllowEdit = false;
        colInfo.OptionsColumn.ReadOnly = true;
        colInfo.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
        // 
        // colReviewer
        // 
        colReviewer.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
        colReviewer.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colReviewer, "colReviewer");
        colReviewer.FieldName = "Reviewer";
        colReviewer.Name = "colReviewer";
        colReviewer.OptionsColumn.AllowEdit = false;
        colReviewer.OptionsColumn.ReadOnly = true;
        // 
        // colImportID
        // 
        colImportID.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
        colImportID.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colImportID, "colImportID");
        colImportID.FieldName = "ImportId";
        colImportID.Name = "colImportID";
        colImportID.OptionsColumn.AllowEdit = false;
        colImportID.OptionsColumn.ReadOnly = true;
        // 
        // colVoucherNr
        // 
        colVoucherNr.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
        colVoucherNr.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colVoucherNr, "colVoucherNr");
        colVoucherNr.FieldName = "VoucherNr";
        colVoucherNr.Name = "colVoucherNr";
        colVoucherNr.OptionsColumn.AllowEdit = false;
        colVoucherNr.OptionsColumn.ReadOnly = true;
        // 
        // colVismaId
        // 
        colVismaId.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
        colVismaId.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colVismaId, "colVismaId");
        colVismaId.FieldName = "VismaId";
        colVismaId.Name = "colVismaId";
        colVismaId.OptionsColumn.AllowEdit = false;
        colVismaId.OptionsColumn.ReadOnly = true;
        // 
        // colVismaProjectName
        // 
        colVismaProjectName.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
        colVismaProjectName.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colVismaProjectName, "colVismaProjectName");
        colVismaProjectName.FieldName = "VismaProjectName";
        colVismaProjectName.Name = "colVismaProjectName";
        colVismaProjectName.OptionsColumn.AllowEdit = false;
        colVismaProjectName.OptionsColumn.ReadOnly = true;
        // 
        // colVismaProjectNumber
        // 
        colVismaProjectNumber.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
        colVismaProjectNumber.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colVismaProjectNumber, "colVismaProjectNumber");
        colVismaProjectNumber.FieldName = "VismaProjectNumber";
        colVismaProjectNumber.Name = "colVismaProjectNumber";
        colVismaProjectNumber.OptionsColumn.AllowEdit = false;
        colVismaProjectNumber.OptionsColumn.ReadOnly = true;
        // 
        // repositoryOrderNr
        // 
        repositoryOrderNr.AcceptEditorTextAsNewValue = DevExpress.Utils.DefaultBoolean.True;
        resources.ApplyResources(repositoryOrderNr, "repositoryOrderNr");
        repositoryOrderNr.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryOrderNr.Buttons")) });
        repositoryOrderNr.DisplayMember = "OrderNr";
        repositoryOrderNr.Name = "repositoryOrderNr";
        repositoryOrderNr.PopupView = gridView4;
        repositoryOrderNr.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
        repositoryOrderNr.ValueMember = "OrderNr";
        repositoryOrderNr.EditValueChanged += repositoryOrderNr_EditValueChanged;
        // 
        // gridView4
        // 
        gridView4.Columns.AddRange(new GridColumn[] { colOrderNr2, colProjectName, colProjectNr2, colPriceRequest, colAddition });
        gridView4.FocusRectStyle = DrawFocusRectStyle.RowFocus;
        gridView4.Name = "gridView4";
        gridView4.OptionsBehavior.Editable = false;
        gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
        gridView4.OptionsView.ShowGroupPanel = false;
        gridView4.CustomColumnDisplayText += gridView4_CustomColumnDisplayText;
        // 
        // colOrderNr2
        // 
        resources.ApplyResources(colOrderNr2, "colOrderNr2");
        colOrderNr2.FieldName = "OrderNr";
        colOrderNr2.Name = "colOrderNr2";
        // 
        // colProjectName
        // 
        resources.ApplyResources(colProjectName, "colProjectName");
        colProjectName.FieldName = "ProjectName";
        colProjectName.Name = "colProjectName";
        // 
        // colProjectNr2
        // 
        resources.ApplyResources(colProjectNr2, "colProjectNr2");
        colProjectNr2.FieldName = "ProjectNr";
        colProjectNr2.Name = "colProjectNr2";
        // 
        // colPriceRequest
        // 
        resources.ApplyResources(colPriceRequest, "colPriceRequest");
        colPriceRequest.FieldName = "Name";
        colPriceRequest.Name = "colPriceRequest";
        // 
        // colAddition
        // 
        resources.ApplyResources(colAddition, "colAddition");
        colAddition.FieldName = "AdditionId";
        colAddition.Name = "colAddition";
        // 
        // repositoryAttachments
        // 
        resources.ApplyResources(repositoryAttachments, "repositoryAttachments");
        resources.ApplyResources(editorButtonImageOptions1, "editorButtonImageOptions1");
        repositoryAttachments.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryAttachments.Buttons"), resources.GetString("repositoryAttachments.Buttons1"), (int)resources.GetObject("repositoryAttachments.Buttons2"), (bool)resources.GetObject("repositoryAttachments.Buttons3"), (bool)resources.GetObject("repositoryAttachments.Buttons4"), (bool)resources.GetObject("repositoryAttachments.Buttons5"), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("repositoryAttachments.Buttons6"), resources.GetObject("repositoryAttachments.Buttons7"), (DevExpress.Utils.SuperToolTip)resources.GetObject("repositoryAttachments.Buttons8"), (DevExpress.Utils.ToolTipAnchor)resources.GetObject("repositoryAttachments.Buttons9")) });
        repositoryAttachments.Name = "repositoryAttachments";
        repositoryAttachments.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        // 
        // grdcIncomingInvoiceItem
        // 
        grdcIncomingInvoiceItem.DataSource = bindSrcIncomingInvoiceItem;
        resources.ApplyResources(grdcIncomingInvoiceItem, "grdcIncomingInvoiceItem");
        grdcIncomingInvoiceItem.MainView = grdvIncomingInvoiceItem;
        grdcIncomingInvoiceItem.Name = "grdcIncomingInvoiceItem";
        grdcIncomingInvoiceItem.RepositoryItems.AddRange(new RepositoryItem[] { riGridLookUpProject2, riGridLookUpAddition, riGridLookUpCostGroup, repositoryTender });
        grdcIncomingInvoiceItem.ViewCollection.AddRange(new BaseView[] { grdvIncomingInvoiceItem });
        // 
        // bindSrcIncomingInvoiceItem
        // 
        bindSrcIncomingInvoiceItem.DataSource = typeof(IncomingInvoiceItem);
        // 
        // grdvIncomingInvoiceItem
        // 
        grdvIncomingInvoiceItem.Columns.AddRange(new GridColumn[] { colProjectID, colTenderId, colAdditionID, colCostGroupID, colAmount1, colProportionPercent, colImportedCostGroup, colVismaId1 });
        grdvIncomingInvoiceItem.GridControl = grdcIncomingInvoiceItem;
        grdvIncomingInvoiceItem.Name = "grdvIncomingInvoiceItem";
        grdvIncomingInvoiceItem.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
        grdvIncomingInvoiceItem.OptionsSelection.MultiSelect = true;
        grdvIncomingInvoiceItem.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
        grdvIncomingInvoiceItem.OptionsView.ShowDetailButtons = false;
        grdvIncomingInvoiceItem.OptionsView.ShowFooter = true;
        grdvIncomingInvoiceItem.CustomSummaryCalculate += grdvIncomingInvoiceItem_CustomSummaryCalculate;
        grdvIncomingInvoiceItem.ShowingEditor += grdvIncomingInvoiceItem_ShowingEditor;
        grdvIncomingInvoiceItem.ShownEditor += grdvIncomingInvoiceItem_ShownEditor;
        // 
        // colProjectID
        // 
        resources.ApplyResources(colProjectID, "colProjectID");
        colProjectID.ColumnEdit = riGridLookUpProject2;
        colProjectID.FieldName = "ProjectId";
        colProjectID.Name = "colProjectID";
        // 
        // riGridLookUpProject2
        // 
        resources.ApplyResources(riGridLookUpProject2, "riGridLookUpProject2");
        riGridLookUpProject2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("riGridLookUpProject2.Buttons")) });
        riGridLookUpProject2.DataSource = bindSrcProject;
        riGridLookUpProject2.DisplayMember = "Name";
        riGridLookUpProject2.Name = "riGridLookUpProject2";
        riGridLookUpProject2.PopupView = repositoryItemGridLookUpEdit1View;
        riGridLookUpProject2.ValueMember = "Id";
        // 
        // bindSrcProject
        // 
        bindSrcProject.DataSource = typeof(ProjectLookupItem);
        // 
        // repositoryItemGridLookUpEdit1View
        // 
        repositoryItemGridLookUpEdit1View.Columns.AddRange(new GridColumn[] { colName, colNumber, colStatus });
        repositoryItemGridLookUpEdit1View.FocusRectStyle = DrawFocusRectStyle.RowFocus;
        repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
        repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
        repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
        repositoryItemGridLookUpEdit1View.CustomColumnDisplayText += gridView4_CustomColumnDisplayText;
        // 
        // colName
        // 
        resources.ApplyResources(colName, "colName");
        colName.FieldName = "Name";
        colName.Name = "colName";
        // 
        // colNumber
        // 
        resources.ApplyResources(colNumber, "colNumber");
        colNumber.FieldName = "Number";
        colNumber.Name = "colNumber";
        // 
        // colStatus
        // 
        resources.ApplyResources(colStatus, "colStatus");
        colStatus.FieldName = "Status";
        colStatus.Name = "colStatus";
        // 
        // colTenderId
        // 
        resources.ApplyResources(colTenderId, "colTenderId");
        colTenderId.ColumnEdit = repositoryTender;
        colTenderId.FieldName = "TenderId";
        colTenderId.Name = "colTenderId";
        // 
        // repositoryTender
        // 
        resources.ApplyResources(repositoryTender, "repositoryTender");
        repositoryTender.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryTender.Buttons")) });
        repositoryTender.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryTender.Columns"), resources.GetString("repositoryTender.Columns1")), new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryTender.Columns2"), resources.GetString("repositoryTender.Columns3"), (int)resources.GetObject("repositoryTender.Columns4"), (DevExpress.Utils.FormatType)resources.GetObject("repositoryTender.Columns5"), resources.GetString("repositoryTender.Columns6"), (bool)resources.GetObject("repositoryTender.Columns7"), (DevExpress.Utils.HorzAlignment)resources.GetObject("repositoryTender.Columns8"), (ColumnSortOrder)resources.GetObject("repositoryTender.Columns9"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("repositoryTender.Columns10")) });
        repositoryTender.DisplayMember = "Name";
        repositoryTender.Name = "repositoryTender";
        repositoryTender.ShowHeader = false;
        repositoryTender.ValueMember = "TenderId";
        // 
        // colAdditionID
        // 
        resources.ApplyResources(colAdditionID, "colAdditionID");
        colAdditionID.ColumnEdit = riGridLookUpAddition;
        colAdditionID.FieldName = "AdditionId";
        colAdditionID.Name = "colAdditionID";
        // 
        // riGridLookUpAddition
        // 
        resources.ApplyResources(riGridLookUpAddition, "riGridLookUpAddition");
        riGridLookUpAddition.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("riGridLookUpAddition.Buttons")) });
        riGridLookUpAddition.DataSource = bindSrcAdditionalCost;
        riGridLookUpAddition.DisplayMember = "Fullname";
        riGridLookUpAddition.Name = "riGridLookUpAddition";
        riGridLookUpAddition.PopupView = gridView2;
        riGridLookUpAddition.ValueMember = "Id";
        // 
        // bindSrcAdditionalCost
        // 
        bindSrcAdditionalCost.DataSource = typeof(AdditionalCost);
        // 
        // gridView2
        // 
        gridView2.Columns.AddRange(new GridColumn[] { colType, colNumber2, colName3, colStatus1 });
        gridView2.FocusRectStyle = DrawFocusRectStyle.RowFocus;
        gridView2.Name = "gridView2";
        gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
        gridView2.OptionsView.ShowGroupPanel = false;
        // 
        // colType
        // 
        resources.ApplyResources(colType, "colType");
        colType.FieldName = "Type";
        colType.Name = "colType";
        // 
        // colNumber2
        // 
        resources.ApplyResources(colNumber2, "colNumber2");
        colNumber2.FieldName = "Number";
        colNumber2.Name = "colNumber2";
        // 
        // colName3
        // 
        resources.ApplyResources(colName3, "colName3");
        colName3.FieldName = "Name";
        colName3.Name = "colName3";
        // 
        // colStatus1
        // 
        resources.ApplyResources(colStatus1, "colStatus1");
        colStatus1.FieldName = "Status";
        colStatus1.Name = "colStatus1";
        // 
        // colCostGroupID
        // 
        resources.ApplyResources(colCostGroupID, "colCostGroupID");
        colCostGroupID.ColumnEdit = riGridLookUpCostGroup;
        colCostGroupID.FieldName = "CostGroupId";
        colCostGroupID.Name = "colCostGroupID";
        // 
        // riGridLookUpCostGroup
        // 
        resources.ApplyResources(riGridLookUpCostGroup, "riGridLookUpCostGroup");
        riGridLookUpCostGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("riGridLookUpCostGroup.Buttons")) });
        riGridLookUpCostGroup.DataSource = bindSrcCostGroup;
        riGridLookUpCostGroup.DisplayMember = "Code";
        riGridLookUpCostGroup.Name = "riGridLookUpCostGroup";
        riGridLookUpCostGroup.PopupView = gridView3;
        riGridLookUpCostGroup.ValueMember = "Id";
        // 
        // bindSrcCostGroup
        // 
        bindSrcCostGroup.DataSource = typeof(CostGroup);
        // 
        // gridView3
        // 
        gridView3.Columns.AddRange(new GridColumn[] { colCode1, colDescription });
        gridView3.FocusRectStyle = DrawFocusRectStyle.RowFocus;
        gridView3.Name = "gridView3";
        gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
        gridView3.OptionsView.ShowGroupPanel = false;
        // 
        // colCode1
        // 
        resources.ApplyResources(colCode1, "colCode1");
        colCode1.FieldName = "Code";
        colCode1.Name = "colCode1";
        // 
        // colDescription
        // 
        resources.ApplyResources(colDescription, "colDescription");
        colDescription.FieldName = "Description";
        colDescription.Name = "colDescription";
        // 
        // colAmount1
        // 
        resources.ApplyResources(colAmount1, "colAmount1");
        colAmount1.DisplayFormat.FormatString = "{0:n2}";
        colAmount1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colAmount1.FieldName = "Amount";
        colAmount1.Name = "colAmount1";
        colAmount1.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem((SummaryItemType)resources.GetObject("colAmount1.Summary")) });
        // 
        // colProportionPercent
        // 
        resources.ApplyResources(colProportionPercent, "colProportionPercent");
        colProportionPercent.DisplayFormat.FormatString = "{0:n2}";
        colProportionPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colProportionPercent.FieldName = "ProportionPercent";
        colProportionPercent.Name = "colProportionPercent";
        // 
        // colImportedCostGroup
        // 
        colImportedCostGroup.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
        colImportedCostGroup.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colImportedCostGroup, "colImportedCostGroup");
        colImportedCostGroup.FieldName = "ImportedCostGroup";
        colImportedCostGroup.Name = "colImportedCostGroup";
        colImportedCostGroup.OptionsColumn.AllowEdit = false;
        colImportedCostGroup.OptionsColumn.ReadOnly = true;
        // 
        // colVismaId1
        // 
        colVismaId1.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
        colVismaId1.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colVismaId1, "colVismaId1");
        colVismaId1.FieldName = "VismaId";
        colVismaId1.Name = "colVismaId1";
        colVismaId1.OptionsColumn.AllowEdit = false;
        colVismaId1.OptionsColumn.ReadOnly = true;
        // 
        // barManager1
        // 
        barManager1.Bars.AddRange(new Bar[] { bar2 });
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.DockManager = dockManager1;
        barManager1.Form = this;
        barManager1.Items.AddRange(new BarItem[] { btnPrint, barStaticItem1, editFilterDateFrom, barStaticItem2, editFilterDateTo, barStaticItem3, editFilterDateType, barStaticItem4, editFilterProject, barButtonItem1, btnImport, btnSyncWithVisma, btnNoProject });
        barManager1.MaxItemId = 20;
        barManager1.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemDateEdit1, repositoryItemDateEdit2, repositoryItemTextEdit1, repositoryItemLookUpEdit1, riGridLookUpProject });
        // 
        // bar2
        // 
        bar2.BarName = "Main menu";
        bar2.DockCol = 0;
        bar2.DockRow = 0;
        bar2.DockStyle = BarDockStyle.Top;
        bar2.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnPrint, BarItemPaintStyle.CaptionGlyph),
            new LinkPersistInfo(barStaticItem1),
            new LinkPersistInfo(BarLinkUserDefines.Width, editFilterDateFrom, "", false, true, true, 87),
            new LinkPersistInfo(barStaticItem2),
            new LinkPersistInfo(BarLinkUserDefines.Width, editFilterDateTo, "", false, true, true, 88),
            new LinkPersistInfo(barStaticItem3),
            new LinkPersistInfo(BarLinkUserDefines.Width, editFilterDateType, "", false, true, true, 101),
            new LinkPersistInfo(barStaticItem4),
            new LinkPersistInfo(BarLinkUserDefines.Width, editFilterProject, "", false, true, true, 150),
            new LinkPersistInfo(barButtonItem1),
            new LinkPersistInfo(btnNoProject),
            new LinkPersistInfo(btnImport),
            new LinkPersistInfo(btnSyncWithVisma) });
        bar2.OptionsBar.AllowQuickCustomization = false;
        bar2.OptionsBar.DisableCustomization = true;
        bar2.OptionsBar.DrawDragBorder = false;
        bar2.OptionsBar.MultiLine = true;
        bar2.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(bar2, "bar2");
        // 
        // btnPrint
        // 
        resources.ApplyResources(btnPrint, "btnPrint");
        btnPrint.Id = 0;
        btnPrint.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnPrint.ImageOptions.Image");
        btnPrint.Name = "btnPrint";
        btnPrint.ItemClick += btnPrint_ItemClick;
        // 
        // barStaticItem1
        // 
        resources.ApplyResources(barStaticItem1, "barStaticItem1");
        barStaticItem1.Id = 2;
        barStaticItem1.LeftIndent = 10;
        barStaticItem1.Name = "barStaticItem1";
        // 
        // editFilterDateFrom
        // 
        resources.ApplyResources(editFilterDateFrom, "editFilterDateFrom");
        editFilterDateFrom.Edit = repositoryItemDateEdit1;
        editFilterDateFrom.Id = 3;
        editFilterDateFrom.Name = "editFilterDateFrom";
        // 
        // repositoryItemDateEdit1
        // 
        resources.ApplyResources(repositoryItemDateEdit1, "repositoryItemDateEdit1");
        repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemDateEdit1.Buttons")) });
        repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
        // 
        // barStaticItem2
        // 
        resources.ApplyResources(barStaticItem2, "barStaticItem2");
        barStaticItem2.Id = 4;
        barStaticItem2.Name = "barStaticItem2";
        // 
        // editFilterDateTo
        // 
        resources.ApplyResources(editFilterDateTo, "editFilterDateTo");
        editFilterDateTo.Edit = repositoryItemDateEdit2;
        editFilterDateTo.Id = 5;
        editFilterDateTo.Name = "editFilterDateTo";
        // 
        // repositoryItemDateEdit2
        // 
        resources.ApplyResources(repositoryItemDateEdit2, "repositoryItemDateEdit2");
        repositoryItemDateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemDateEdit2.Buttons")) });
        repositoryItemDateEdit2.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
        // 
        // barStaticItem3
        // 
        resources.ApplyResources(barStaticItem3, "barStaticItem3");
        barStaticItem3.Id = 6;
        barStaticItem3.Name = "barStaticItem3";
        // 
        // editFilterDateType
        // 
        resources.ApplyResources(editFilterDateType, "editFilterDateType");
        editFilterDateType.Edit = repositoryItemLookUpEdit1;
        editFilterDateType.Id = 8;
        editFilterDateType.Name = "editFilterDateType";
        // 
        // repositoryItemLookUpEdit1
        // 
        resources.ApplyResources(repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
        repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemLookUpEdit1.Buttons")) });
        repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit1.Columns"), resources.GetString("repositoryItemLookUpEdit1.Columns1"), (int)resources.GetObject("repositoryItemLookUpEdit1.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("repositoryItemLookUpEdit1.Columns3"), resources.GetString("repositoryItemLookUpEdit1.Columns4"), (bool)resources.GetObject("repositoryItemLookUpEdit1.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("repositoryItemLookUpEdit1.Columns6"), (ColumnSortOrder)resources.GetObject("repositoryItemLookUpEdit1.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("repositoryItemLookUpEdit1.Columns8")) });
        repositoryItemLookUpEdit1.DataSource = bindSrcFilterDateType;
        repositoryItemLookUpEdit1.DisplayMember = "Text";
        repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
        repositoryItemLookUpEdit1.ShowFooter = false;
        repositoryItemLookUpEdit1.ShowHeader = false;
        repositoryItemLookUpEdit1.ValueMember = "Value";
        // 
        // bindSrcFilterDateType
        // 
        bindSrcFilterDateType.DataSource = typeof(ListItem);
        // 
        // barStaticItem4
        // 
        resources.ApplyResources(barStaticItem4, "barStaticItem4");
        barStaticItem4.Id = 9;
        barStaticItem4.Name = "barStaticItem4";
        // 
        // editFilterProject
        // 
        resources.ApplyResources(editFilterProject, "editFilterProject");
        editFilterProject.Edit = riGridLookUpProject;
        editFilterProject.Id = 10;
        editFilterProject.Name = "editFilterProject";
        // 
        // riGridLookUpProject
        // 
        resources.ApplyResources(riGridLookUpProject, "riGridLookUpProject");
        riGridLookUpProject.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("riGridLookUpProject.Buttons")) });
        riGridLookUpProject.DataSource = bindSrcProject;
        riGridLookUpProject.DisplayMember = "Name";
        riGridLookUpProject.Name = "riGridLookUpProject";
        riGridLookUpProject.PopupView = repositoryItemGridLookUpEdit2View;
        riGridLookUpProject.ValueMember = "Id";
        // 
        // repositoryItemGridLookUpEdit2View
        // 
        repositoryItemGridLookUpEdit2View.Columns.AddRange(new GridColumn[] { colNumber1, colName1 });
        repositoryItemGridLookUpEdit2View.FocusRectStyle = DrawFocusRectStyle.RowFocus;
        repositoryItemGridLookUpEdit2View.Name = "repositoryItemGridLookUpEdit2View";
        repositoryItemGridLookUpEdit2View.OptionsSelection.EnableAppearanceFocusedCell = false;
        repositoryItemGridLookUpEdit2View.OptionsView.ShowGroupPanel = false;
        // 
        // colNumber1
        // 
        resources.ApplyResources(colNumber1, "colNumber1");
        colNumber1.FieldName = "Number";
        colNumber1.Name = "colNumber1";
        // 
        // colName1
        // 
        resources.ApplyResources(colName1, "colName1");
        colName1.FieldName = "Name";
        colName1.Name = "colName1";
        // 
        // barButtonItem1
        // 
        barButtonItem1.Alignment = BarItemLinkAlignment.Right;
        resources.ApplyResources(barButtonItem1, "barButtonItem1");
        barButtonItem1.Id = 14;
        barButtonItem1.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem1.ImageOptions.Image");
        barButtonItem1.Name = "barButtonItem1";
        barButtonItem1.ItemClick += barButtonItem1_ItemClick;
        // 
        // btnNoProject
        // 
        btnNoProject.ButtonStyle = BarButtonStyle.Check;
        resources.ApplyResources(btnNoProject, "btnNoProject");
        btnNoProject.Id = 19;
        btnNoProject.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Red;
        btnNoProject.ItemAppearance.Normal.Options.UseForeColor = true;
        btnNoProject.Name = "btnNoProject";
        btnNoProject.Visibility = BarItemVisibility.Never;
        // 
        // btnImport
        // 
        resources.ApplyResources(btnImport, "btnImport");
        btnImport.Id = 16;
        btnImport.Name = "btnImport";
        btnImport.ItemClick += btnImport_ItemClick;
        // 
        // btnSyncWithVisma
        // 
        resources.ApplyResources(btnSyncWithVisma, "btnSyncWithVisma");
        btnSyncWithVisma.Id = 18;
        btnSyncWithVisma.Name = "btnSyncWithVisma";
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
        dockManager1.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] { hideContainerRight });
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
            "DevExpress.XtraBars.ToolbarForm.ToolbarFormControl" });
        // 
        // hideContainerRight
        // 
        hideContainerRight.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
        hideContainerRight.Controls.Add(dockPanel1);
        resources.ApplyResources(hideContainerRight, "hideContainerRight");
        hideContainerRight.Name = "hideContainerRight";
        // 
        // dockPanel1
        // 
        dockPanel1.Controls.Add(dockPanel1_Container);
        dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
        dockPanel1.ID = new Guid("3b527153-df47-4b52-8ac9-fdf739d8a624");
        resources.ApplyResources(dockPanel1, "dockPanel1");
        dockPanel1.Name = "dockPanel1";
        dockPanel1.Options.ShowCloseButton = false;
        dockPanel1.OriginalSize = new System.Drawing.Size(300, 200);
        dockPanel1.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
        dockPanel1.SavedIndex = 0;
        dockPanel1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
        // 
        // dockPanel1_Container
        // 
        resources.ApplyResources(dockPanel1_Container, "dockPanel1_Container");
        dockPanel1_Container.Name = "dockPanel1_Container";
        // 
        // repositoryItemTextEdit1
        // 
        resources.ApplyResources(repositoryItemTextEdit1, "repositoryItemTextEdit1");
        repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
        // 
        // IncomingInvoiceView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(splitContainerControl1);
        Controls.Add(hideContainerRight);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Name = "IncomingInvoiceView";
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).EndInit();
        splitContainerControl1.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).EndInit();
        splitContainerControl1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
        splitContainerControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)grdcIncomingInvoice).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcIncomingInvoice).EndInit();
        ((System.ComponentModel.ISupportInitialize)grdvIncomingInvoice).EndInit();
        ((System.ComponentModel.ISupportInitialize)riGridLookUpCustomer).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCustomer).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditInvoiceDate.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditInvoiceDate).EndInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditInvoiceArrived.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditInvoiceArrived).EndInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditInvoiceDeadline.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)rpiEditInvoiceDeadline).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryOrderNr).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridView4).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryAttachments).EndInit();
        ((System.ComponentModel.ISupportInitialize)grdcIncomingInvoiceItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcIncomingInvoiceItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)grdvIncomingInvoiceItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)riGridLookUpProject2).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcProject).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemGridLookUpEdit1View).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryTender).EndInit();
        ((System.ComponentModel.ISupportInitialize)riGridLookUpAddition).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcAdditionalCost).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridView2).EndInit();
        ((System.ComponentModel.ISupportInitialize)riGridLookUpCostGroup).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCostGroup).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridView3).EndInit();
        ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit1.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit2.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit2).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcFilterDateType).EndInit();
        ((System.ComponentModel.ISupportInitialize)riGridLookUpProject).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemGridLookUpEdit2View).EndInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).EndInit();
        hideContainerRight.ResumeLayout(false);
        dockPanel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
