/*
 * Provides the tender and subcontractor screen for budgeting: a tender grid with detail editors, a
 * subcontractor grid for the focused tender, and child views for offers, changed posts, evaluation
 * and tender documents, all supplied by the injected command object. Grids and editors are bound
 * through BindingSource fields, so the Current rows of those sources tell the rest of the view
 * which tender and subcontractor are selected. The constructor only wires controls and handlers;
 * ViewReadyAsync then checks write access, fills the lookup lists, mounts the child views, loads
 * data and only after that attaches the list and add-new handlers. ReloadAsync repeats just the
 * data load. Each child view reports changes back through events that reload the focused tender,
 * so the grids and the offers view stay in step.
 */
using System.ComponentModel;
using System.Reactive.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Blending;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraPrinting;
using DevExpress.XtraTab;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Budgeting.Extensions;
using Misazo.MeldeVan.Budgeting.Properties;
using Misazo.MeldeVan.Budgeting.Views.Subcontractor.Evaluation;
using Misazo.MeldeVan.Budgeting.Views.Subcontractor.ChangedPosts;
using Misazo.MeldeVan.Budgeting.Views.Subcontractor.Offers;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Shared.Extensions;
using Misazo.MeldeVan.Shared.Utilities;
using Misazo.MeldeVan.Module.Views.Documents;
using Misazo.MeldeVan.Module.Views.Documents.Tender;
using Markup = DevExpress.XtraRichEdit.Model.Markup;
using DevExpress.XtraBars.Docking;
using Microsoft.OpenApi;
using DevExpress.Data;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Helpers;
using Misazo.MeldeVan.CompositeUI.Presentation;
using DevExpress.XtraGrid;
using DevExpress.XtraBars.Alerter;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor;

[Localization("a7f0be5f-e9d3-4ae8-b6cd-886c0e1fd679")]
public partial class SubcontractorView : UserControlWithProgressBar, ISubcontractorView
{
    private readonly ILayoutManager _layoutManager;
    private ISubcontractorViewCommand _command;
    private IOffersView _offersView;
    private IChangedPostsView _changedPostsView;
    private IEvaluationView _evaluationView;

    private IOpenApiSchema TenderUserSchema { get; set; }
    private IOpenApiSchema SubcontractorUserSchema { get; set; }

    /// <summary>
    /// Replacing the tender list also swaps in a new, empty set of loaded tender ids, so ids
    /// recorded against the old list do not carry over to the new one.
    /// </summary>
    private IEnumerable<Domain.Entities.Tender> Tenders
    {
        get => bindSrcTender.DataSource as IEnumerable<Domain.Entities.Tender>;
        set
        {
            _loadedTenders = new (); 
            bindSrcTender.DataSource = value;
        }
    }

    /// <summary>
    /// Null when the tender source has no current row (Position is -1, for example on an empty
    /// list), so callers such as the document tabs and the description save must handle null.
    /// </summary>
    private Domain.Entities.Tender CurrentTender
    {
        get
        {
            if (bindSrcTender.Position >= 0)
            {
                return bindSrcTender.Current as Domain.Entities.Tender;
            }
            return null;
        }
    }

    private IEnumerable<Domain.Entities.Subcontractor> Subcontractors
    {
        get => bindSrcSubcontractor.DataSource as IEnumerable<Domain.Entities.Subcontractor>;
        set => bindSrcSubcontractor.DataSource = value;
    }

    /// <summary>
    /// Same rule as CurrentTender: null when the subcontractor source has no current row.
    /// </summary>
    private Domain.Entities.Subcontractor CurrentSubcontractor
    {
        get
        {
            if (bindSrcSubcontractor.Position >= 0)
            {
                return bindSrcSubcontractor.Current as Domain.Entities.Subcontractor;
            }
            return null;
        }
    }

    private List<Domain.Entities.Worker> Workers { get; set; }

    /// <summary>
    /// Typed view of the addition lookup's data source; the cast gives null if the source holds
    /// anything other than a List of Addition.
    /// </summary>
    private List<Domain.Entities.Addition> Additions
    {
        get => bindSrcAddtion.DataSource as List<Domain.Entities.Addition>;
        set => bindSrcAddtion.DataSource = value;
    }

    /// <summary>
    /// Set once in ViewReadyAsync from the command; until then it is false, so the delete menu item
    /// stays unavailable and new document views open read-only.
    /// </summary>
    private bool CanWrite { get; set; }

    /// <summary>
    /// Icons keyed by info type; only the "document" key is present, mapped to the attachment icon.
    /// </summary>
    private readonly Dictionary<string, Image> _infoIcons = new()
    {
        ["document"] = Images.Properties.Resources.attachment_16x16
    };

    private readonly Dictionary<byte, RepositoryItemButtonEdit> _infoRepos = new();

    private ITenderDocView _tenderDocumentsView;
    private ITenderDocView _tenderOrderDocsView;
    private bool _copyTender = false;

    /// <summary>
    /// Ids of tenders recorded as loaded; recreated by the Tenders setter each time the list is
    /// replaced.
    /// </summary>
    HashSet<Guid> _loadedTenders;

    private IContainer components;
    private GridControl grdcTender;
    private BindingSource bindSrcSubcontractor;
    private BindingSource bindSrcTender;
    private GridColumn colName;
    private BarManager barManager1;
    private Bar bar2;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private BarButtonItem btnPrint;
    private BarButtonItem btnEmptyTender;
    private GridColumn colSequenceNr;
    private GridColumn colTenderStatus;
    private RepositoryItemLookUpEdit rpiEditTenderStatus;
    private GridColumn colTenderType;
    private RepositoryItemLookUpEdit rpiEditTenderType;
    private GridColumn colOfferDeadline;
    private RepositoryItemDateEdit rpiEditOfferDeadline;
    private BindingSource bindSrcTenderStatus;
    private BindingSource bindSrcTenderType;
    private TextEdit editName;
    private TextEdit editSequenceNr;
    private DateEdit editOfferDeadline;
    private LookUpEdit editTenderType;
    private LookUpEdit editTenderStatus;
    private TextEdit editDeliveryAddress;
    private ZipEdit editZip;
    private TextEdit editPlace;
    private DateEdit editDeliveryDeadline;
    private GridControl grdcSubcontractor;
    private GridColumn colCustomerID;
    private BindingSource bindSrcCustomer;
    private GridColumn colCustomerContactPersonID;
    private RepositoryItemLookUpEdit rpiEditCustomerContactPerson;
    private BindingSource bindSrcCustomerContactPerson;
    private GridColumn colInvitationDate;
    private RepositoryItemDateEdit rpiEditOfferDate;
    private GridColumn colFirstOfferDate;
    private RepositoryItemDateEdit rpiEditReceivedDate;
    private GridColumn colSecondOfferDate;
    private RepositoryItemDateEdit rpiEditEditedDate;
    private GridColumn colNotes;
    private RepositoryItemMemoExEdit rpiEditComment;
    private RepositoryItemMemoExEdit rpiEditDescription;
    private RepositoryItemMemoExEdit rpiEditNotes;
    private GridColumn colPostNr3;
    private GridColumn colRequestedUnit3;
    private GridColumn colUnitCost2;
    private GridColumn colOfferedQuantity3;
    private GridColumn colNotes3;
    private GridColumn colPostID2;
    private GridColumn colWorkCode3;
    private GridColumn colCostGroup2;
    private GridColumn colPostNr;
    private GridColumn colName2;
    private GridColumn colRequestedUnit;
    private GridColumn colUnitCost3;
    private GridColumn colOfferedQuantity;
    private GridColumn colNote3;
    private BindingSource bindSrcVATRate;
    private GridColumn colOriginalQuantity2;
    private GridColumn colPostCost2;
    private GridColumn colOriginalQuantity3;
    private GridColumn colPostCost3;
    private RepositoryItemGridLookUpEdit rpiEditCustomer;
    private GridColumn colName1;
    private GridColumn colCustomerCategory;
    private GridColumn colCustomerSpeciality;
    private BindingSource bindSrcWorker;
    private LookUpEdit editWorker;
    private RepositoryItemFontEdit repositoryItemFontEdit1;
    private DevExpress.XtraRichEdit.Design.RepositoryItemRichEditFontSizeEdit repositoryItemRichEditFontSizeEdit1;
    private RichEditControlEx richDescription;
    private DevExpress.XtraRichEdit.Design.RepositoryItemRichEditStyleEdit repositoryItemRichEditStyleEdit1;
    private BarButtonItem barButtonItem2;
    private DockManager dockManager1;
    private DockPanel dockPanel2;
    private ControlContainer dockPanel2_Container;
    private TextEdit editPhone;
    private TextEdit editEmail;
    private SplitContainerControl splitContainerControl1;
    private SplitContainerControl splitContainerControl2;
    private XtraTabControl xtraTabControl2;
    private XtraTabPage tabSubcontractor;
    private XtraTabPage tabEvaluation;
    private GridColumn colMarkupPercent;
    private GridColumn colOrderNr;
    private DevExpress.Utils.ToolTipController toolTipController1;
    private LayoutControl layoutControl1;
    private LayoutControlGroup layoutControlGroup1;
    private LayoutControlItem layoutControlItem1;
    private LayoutControlItem layoutControlItem2;
    private LayoutControlItem layoutControlItem3;
    private LayoutControlItem layoutControlItem4;
    private LayoutControlItem layoutControlItem5;
    private LayoutControlItem layoutControlItem6;
    private LayoutControlItem layoutControlItem7;
    private LayoutControlItem layoutControlItem8;
    private LayoutControlItem layoutControlItem12;
    private LayoutControlItem layoutControlItem13;
    private LayoutControlItem layoutControlItem14;
    private LayoutControlItem layoutControlItem16;
    private LayoutControlGroup layoutControlGroup2;
    private LayoutControlGroup layoutControlGroup3;
    private LayoutControlGroup layoutControlGroup4;
    private LayoutControlGroup layoutControlGroup5;
    private LayoutControlItem layoutControlItem9;
    private Misazo.MeldeVan.Controls.GridView grdvTender;
    private Misazo.MeldeVan.Controls.GridView grdvSubcontractor;
    private Misazo.MeldeVan.Controls.GridView repositoryItemGridLookUpEdit1View;
    private RepositoryItemLookUpEdit riLUE_OfferedUnit;
    private BarSubItem btnFilterPosts;
    private BarButtonItem btnAll;
    private BarButtonItem btnChanged;
    private BarButtonItem btnExpired;
    private XtraTabPage tabChangedPosts;
    private GridColumn colCustomerEmail;
    private BarButtonItem btnSendPriceRequest;
    private GridColumn colContactPersionEmail;
    private BarButtonItem btnSendOrder;
    private RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit1;
    private XtraTabPage tabTenderDocuments;
    private GridColumn colHasDocs;
    private XtraTabPage tabTenderOrderDocs;
    private LookUpEdit editAddtion;
    private LayoutControlItem layoutControlItem10;
    private BindingSource bindSrcAddtion;
    private GridColumn colAddition;
    private GridColumn colFirstOffer;
    private GridColumn colLastOffer;
    private GridColumn colBudgetCost;
    private GridColumn colProductionCode;
    private BarSubItem btnNewTender;
    private BarButtonItem btnCopyTender;
    private BarButtonItem btnFirstTender;

    public SubcontractorView(
        ILayoutManager layoutManager,
        ISubcontractorViewCommand command)
    {
        _layoutManager = layoutManager;
        _command = command;

        // The designer controls exist only after InitializeComponent, so every statement below
        // that touches a control must come after this call.
        InitializeComponent();

        editAddtion.AddClearButton();
        editWorker.AddClearButton();
        grdvTender.OptionsCustomization.AllowSort = false;
        grdvTender.OptionsView.ShowGroupPanel = false;

        // Default sort orders are set in code; sorting by the user is switched off on the tender
        // grid, so rows stay in ascending sequence-number order.
        colSequenceNr.SortOrder = ColumnSortOrder.Ascending;
        colPostNr.SortOrder = ColumnSortOrder.Ascending;
        colPostNr3.SortOrder = ColumnSortOrder.Ascending;

        rpiEditCustomer.Closed += RpiEditCustomer_Closed;

        // The lower split area, which holds the offers view, starts disabled and stays so until
        // code elsewhere enables it.
        splitContainerControl2.Enabled = false;

        // The captions are set by index, so the addition lookup must have at least five columns in
        // this order: type, number, name, status, created.
        editAddtion.Properties.Columns[0].Caption = Resources.Type;
        editAddtion.Properties.Columns[1].Caption = Resources.Number;
        editAddtion.Properties.Columns[2].Caption = Resources.Name;
        editAddtion.Properties.Columns[3].Caption = Resources.Status;
        editAddtion.Properties.Columns[4].Caption = Resources.Created;

        // Runs when the view is disposed and detaches these handlers; the AddingNew handlers are
        // attached only in ViewReadyAsync, and removing a handler that was never attached does
        // nothing.
        DisposeWith(() =>
        {
            grdvTender.FocusedColumnChanged -= grdvTender_FocusedColumnChanged;

            grdvSubcontractor.ShowingEditor -= grdvSubcontractor_ShowingEditor;
            grdvSubcontractor.ShownEditor -= grdvSubcontractor_ShownEditor;

            bindSrcTender.AddingNew -= bindSrcTender_AddingNew;

            bindSrcSubcontractor.AddingNew -= bindSrcSubcontractor_AddingNew;
        });

        // CanWrite is read through a lambda each time the menu is shown, so the value set later in
        // ViewReadyAsync applies even though the item is added here.
        grdvSubcontractor.AddAsyncDeleteMenuItem(() => CanWrite, TryDeleteFocusedSubcontractorAsync);

        grdvSubcontractor.OnAsyncKeyUp(grdvSubcontractor_KeyUpAsync);
        xtraTabControl2.OnAsyncSelected(xtraTabControl2_SelectedAsync);

        grdvTender.OnAsyncFocusedRowChanged(grdvTender_FocusedRowChangedAsync);

        rpiEditCustomerContactPerson.OnAsyncButtonClick(rpiEditCustomerContactPerson_ButtonClickAsync);

        grdvSubcontractor.OnAsyncValidateRow(grdvSubcontractor_ValidateRowAsync);
        editWorker.OnAsyncButtonClick(editWorker_ButtonClickAsync);
        grdvSubcontractor.OnAsyncFocusedRowObjectChanged(grdvSubcontractor_FocusedRowObjectChangedAsync);

        grdvTender.CustomDrawCell += GrdvTender_CustomDrawCell;
        grdvSubcontractor.CustomUnboundColumnData += grdvSubcontractor_CustomUnboundColumnData;
        rpiEditCustomer.ButtonClick += rpiEditCustomer_ButtonClick;
        // The first-tender button shares the empty-tender click handler, so both buttons do the
        // same thing.
        btnFirstTender.ItemClick += btnEmptyTender_ItemClick;

        btnPrint.OnAsyncItemClick(btnPrint_ItemClickAsync);
    }

    /// <summary>
    /// Replaces the command used by all later calls; child views already created from the previous
    /// command are kept.
    /// </summary>
    public void WithCommand(ISubcontractorViewCommand command)
    {
        _command = command;
    }

    protected override async Task ViewReadyAsync()
    {
        // Write access is fetched first because the document views and the delete menu read
        // CanWrite.
        CanWrite = await _command.HasWriteAccessAsync();

        // Categories and specialities are loaded before the customer lists are bound, so the
        // customer lookup shows those values on first display.
        var customers = _command.GetCustomerList();
        await customers.LoadCategoriesAsync();
        await customers.LoadSpecialitiesAsync();

        bindSrcCustomer.DataSource = customers.BindingList;
        bindSrcCustomerContactPerson.DataSource = customers.PersonBindingList;

        // Columns are sized only after the customer data is bound, so the widths follow the loaded
        // values.
        repositoryItemGridLookUpEdit1View.BestFitColumns();

        bindSrcTenderStatus.DataSource = TenderStatus.Announced.ToOrderedListItem(false);
        bindSrcTenderType.DataSource = TenderType.Undefined.ToOrderedListItem(true);
        bindSrcVATRate.DataSource = VatRate.Undefined.Values();

        // The evaluation tab uses the tab's own caption as its title.
        _evaluationView = _command.GetEvaluationView();
        _evaluationView.Title = tabEvaluation.Text;
        _evaluationView.Dock = DockStyle.Fill;
        tabEvaluation.Controls.Add((Control)_evaluationView);

        _offersView = _command.GetOffersView();
        _offersView.Dock = DockStyle.Fill;
        // Whenever the offers change, the evaluation view reloads its subcontractors so its
        // figures match the offers.
        _offersView.OffersChanged += (_, __) => _evaluationView.LoadSubcontractors();
        _offersView.OnAsyncTenderChanged((_, tender) => RefreshTenderAsync(tender)).DisposeWhen(this);
        _offersView.OnAsyncRemoveFromBudget(async (_, __) =>
        {
            // List-changed notifications are suspended while the price request is removed and the
            // tender refreshed, which keeps the bound grids from reacting to each step along the
            // way.
            RaiseListChangedEvents(false);

            try
            {
                // A Protected result means the removal was refused; the error is shown, but the
                // tender is still refreshed below.
                if (await _command.RemovePriceRequestAsync(CurrentTender) == DeletingResult.Protected)
                {
                    this.ShowError(Resources.DeletingNotAllowed);
                } 

                await RefreshTenderAsync(CurrentTender);
            }
            finally
            {
                // Turned back on even when RemovePriceRequestAsync or the refresh throws.
                RaiseListChangedEvents(true);
            }
        }).DisposeWhen(this);
        splitContainerControl2.Panel2.Controls.Add((Control)_offersView);

        _changedPostsView = _command.GetChangedPostsView();
        _changedPostsView.Dock = DockStyle.Fill;
        // Accepting changed posts reloads the current tender, so the grids show the accepted
        // values.
        _changedPostsView.OnAsyncAccepted((_, __) => RefreshTenderAsync(CurrentTender)).DisposeWhen(this);
        tabChangedPosts.Controls.Add((Control)_changedPostsView);

        // The data load runs under the progress bar; the schema columns, add-new and list-changed
        // handlers below are set up only after it, so filling the binding sources during the first
        // load raises none of those handlers.
        await WithProgressBarAsync(LoadDataAsync);

        // Extra user-defined columns come from whatever the two schema properties hold once the
        // load has finished.
        grdvTender.AddSchemaColumns(TenderUserSchema);
        grdvSubcontractor.AddSchemaColumns(SubcontractorUserSchema);

        bindSrcSubcontractor.AddingNew += bindSrcSubcontractor_AddingNew;
        bindSrcTender.AddingNew += bindSrcTender_AddingNew;

        bindSrcTender.OnAsyncListChanged(bindSrcTender_ListChangedAsync);
        bindSrcWorker.OnAsyncListChanged(bindSrcWorker_ListChangedAsync);

        richDescription.OnAsyncLostFocus(richDescription_LostFocusAsync);
    
        // Custom reports are added to the print button's menu, and each one runs under the
        // progress bar.
        btnPrint.AddCustomReportsMenu(await _command.GetCustomReportsAsync(), null, t => WithProgressBarAsync(t));

        EnableControls();

        // Tender rows whose IsCorrupted flag is set show a warning icon in the row indicator;
        // other rows get no icon.
        grdvTender.ApplyIconForRowIndicator<Domain.Entities.Tender>(
            row => row.IsCorrupted ? Images.Properties.Resources.warning_16x16 : null);

        // Saved layouts are applied after the schema columns exist, so those columns can be part
        // of the layout.
        _layoutManager.ApplyLayout(grdvTender, null);
        _layoutManager.ApplyLayout(grdvSubcontractor, null);

        richDescription.Title = layoutControlGroup5.Text;

        AddCustomerGridFilter();
    }

    /// <summary>
    /// Reruns only the data load; the child views, handlers and lookup lists set up in
    /// ViewReadyAsync stay as they are.
    /// </summary>
    public override Task ReloadAsync()
    {
        return WithProgressBarAsync(LoadDataAsync);
    }

    /// <summary>
    /// Each document view is created the first time its tab is selected and is kept afterwards;
    /// selecting the tab again does not reload it from here.
    /// </summary>
    private async Task xtraTabControl2_SelectedAsync(object sender, TabPageEventArgs e)
    {
        if (e.Page == tabTenderDocuments)
        {
            if (_tenderDocumentsView == null)
            {
                _tenderDocumentsView = _command.GetDocumentsView();
                _tenderDocumentsView.Dock = DockStyle.Fill;
                _tenderDocumentsView.ReadOnly = !CanWrite;

                // CurrentTender may be null, and then a null id is passed on. The false argument
                // here and true for the order-documents tab are the only difference between the
                // two views.
                await _tenderDocumentsView.LoadDocumentsAsync(CurrentTender?.Id, false);
                // The view is added to the tab only after its documents have loaded.
                tabTenderDocuments.Controls.Add((Control)_tenderDocumentsView);
            }
        }
        else if (e.Page == tabTenderOrderDocs)
        {
            if (_tenderOrderDocsView == null)
            {
                _tenderOrderDocsView = _command.GetDocumentsView();
                _tenderOrderDocsView.Dock = DockStyle.Fill;
                _tenderOrderDocsView.ReadOnly = !CanWrite;

                await _tenderOrderDocsView.LoadDocumentsAsync(CurrentTender?.Id, true);
                tabTenderOrderDocs.Controls.Add((Control)_tenderOrderDocsView);
            }
        }
    }

    /// <summary>
    /// Saves the rich-text description of the focused tender when the editor loses focus; with no
    /// current tender, nothing is saved.
    /// </summary>
    private async Task richDescription_LostFocusAsync(object sender, EventArgs e)
    {
        var richEditControl = (DevExpress.XtraRichEdit.RichEditControl)sender;
        var tender = CurrentTender;

        if (tender != null)
        {
            // A tender without a description gets a new text record whose id comes from
            // Guid.CreateVersion7, a time-ordered GUID. An existing record is updated in place.
            var text = tender.DescriptionText ?? new Domain.Entities.Text { Id = Guid.CreateVersion7() };
            // Both the plain and the RTF form are stored, so the text can be used with or without
            // formatting.
            text.Plain = richEditControl.Text;
            text.Rtf = richEditControl.RtfText;
            await _command.SaveTextAsync(text);
            // The tender is linked to the text only after SaveTextAsync returns, so if the save
            // throws, a new text is never attached to the tender.
            tender.DescriptionText = text;
            tender.DescriptionTextId = text.Id;
        }
    }
}
