using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraRichEdit;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Module.Views.Chat;
using Misazo.MeldeVan.Module.Views.Documents.IncomingInvoiceByAddition;
using Misazo.MeldeVan.Module.Views.Documents.OutgoingInvoice;
using Misazo.MeldeVan.Module.Views.TimeWork;
using Misazo.MeldeVan.Controls.Helpers;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.PostnrEditor;
using Misazo.MeldeVan.Invoicing.Views.InvoicingPlan;
using Misazo.MeldeVan.Invoicing.Views.Prognosis;
using Misazo.MeldeVan.Module.Views.ProjectCustomerData;
using Entities = Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Invoicing.Views.OutgoingInvoice
{
    [Localization("6817f003-fded-4394-9131-330142259b2d")]
#pragma warning disable CS0618 // Type or member is obsolete
    public partial class OutgoingInvoiceView : UserControlWithProgressBar, IOutgoingInvoiceView
#pragma warning restore CS0618 // Type or member is obsolete
    {
        private readonly ILayoutManager _layoutManager;
        private IOutgoingInvoiceViewCommand _command;
        private readonly Chat _chat;
        private IChatView _budgetChat;
        private ITimeWorkView _timeWorkView;
        private IInvoicingPlanView _invoicingPlanView;
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool _isInRole = false;
        private IPostnrEditorView _postnrEditor;
        private IPrognosisView _prognosisView;
        private IProjectCustomerDataView _contactsView;
        private IOutgoingInvoiceDocView _documentsView;
        private IIncomingInvoiceByAdditionDocView _iiDocumentsView;
        private BudgetComparer _budgetComparer;
        private Guid? _selectedAdditionId = null;
        /// <summary>
        /// Null until DisputedBudgets is assigned.
        /// </summary>
        private KeyValuePair<Guid, int?>[] _disputedBudgets;

#pragma warning disable 67
        /// <summary>
        /// Raised only from the delete menu item registered in the constructor.
        /// </summary>
        private event EventHandler DeleteMenuItem;
#pragma warning restore CS0067

#pragma warning disable CS0618 // Type or member is obsolete
        /// <summary>
        /// This hides the base member with new, so only calls typed as this class reach it. It
        /// replaces the command given to the constructor.
        /// </summary>
        public new void WithCommand(IOutgoingInvoiceViewCommand command)
#pragma warning restore CS0618 // Type or member is obsolete
        {
            _command = command;
        }

        /// <summary>
        /// With no time-work view attached, callers get a new empty list rather than null.
        /// </summary>
        private List<Timework> Timeworks => _timeWorkView == null ? new List<Timework>() : _timeWorkView.Timeworks;
        private DateTime? TimeworkDateFrom => _timeWorkView?.DateFrom;
        private DateTime? TimeworkDateTo => _timeWorkView?.DateFrom;

        private List<Entities.OutgoingInvoice> Invoices
        {
            get => _invoices;
            set
            {
                // Null is replaced with an empty list, so the getter never returns null. Every
                // assignment reapplies the invoice filter, including the one made during disposal.
                _invoices = value ?? new List<Entities.OutgoingInvoice>();
                FilterInvoices();
            }
        }

        private List<OutgoingInvoiceItem> AllInvoiceItems { get; set; }

        private List<OutgoingInvoiceItem> FilteredInvoiceItems
        {
            // The cast yields null before any list has been assigned to the binding source.
            get => bindSrcOutgoingInvoiceItem.DataSource as List<OutgoingInvoiceItem>;
            set
            {
                // Null becomes an empty list, so the visibility check below can call Any without a
                // null guard. The getter returns whatever the binding source holds, which may
                // differ from AllInvoiceItems once the filter has run.
                AllInvoiceItems = value ?? new List<OutgoingInvoiceItem>();

                // The filter runs before the disputed-button check. Both read AllInvoiceItems,
                // which must be assigned first.
                FilterInvoiceItems();
                btnViewDisputed.Visibility = AllInvoiceItems.Any(p => IsPostDisputed(p.BudgetId))
                    ? BarItemVisibility.Always
                    : BarItemVisibility.Never;
            }
        }

        private List<OutgoingInvoiceSubItem> InvoiceSubItems
        {
            // The cast yields null if the binding source holds anything other than a list of
            // sub-items.
            get => bindSrcOutgoingInvoiceSubItem.DataSource as List<OutgoingInvoiceSubItem>;
            set
            {
                bindSrcOutgoingInvoiceSubItem.DataSource = value ?? new List<OutgoingInvoiceSubItem>();
                // The grid is refreshed explicitly after its binding source is swapped.
                OutgoingInvoiceSubItemGridView.RefreshData();
            }
        }

        private KeyValuePair<Guid, int?>[] DisputedBudgets
        {
            set
            {
                // The array is kept even while there are no items, so a later item load can still
                // show the disputed button.
                _disputedBudgets = value;
                // Disputed budgets can arrive before any items are loaded. In that case
                // AllInvoiceItems is still null and the button stays hidden.
                btnViewDisputed.Visibility = AllInvoiceItems != null
                    ? AllInvoiceItems.Any(p => IsPostDisputed(p.BudgetId)) ? BarItemVisibility.Always : BarItemVisibility.Never
                    : BarItemVisibility.Never;
            }
        }

        private List<ListItem> InvoiceTypeList
        {
            set => bindSrcOutgoingInvoiceType.DataSource = value;
        }

        private string ProjectCustomerName { get; set; }

        private List<Addition> Additions { get; set; }
        private bool CanWrite { get; set; }
        private bool CanExport { get; set; }
        private SelectedChapterArgs SelectedChapter { get; set; }
            = new SelectedChapterArgs(PostnrChapter.AllPostsId, Array.Empty<Guid>());

        private List<Entities.OutgoingInvoice> _invoices = new();

        public OutgoingInvoiceView(ILayoutManager layoutManager, IOutgoingInvoiceViewCommand command)
        {
            _layoutManager = layoutManager;
            _command = command;
            InitializeComponent();

            // The chat control is created in code rather than by the designer and fills whatever
            // container it is placed in.
            _chat = new() { Dock = System.Windows.Forms.DockStyle.Fill };

            // The delete menu item only raises the private event, with the invoice grid as sender.
            // CanDeleteFocusedInvoice decides when the item is offered.
            OutgoingInvoiceGridView.AddDeleteMenuItem(CanDeleteFocusedInvoice, () => DeleteMenuItem?.Invoke(OutgoingInvoiceGridView, EventArgs.Empty));

            OutgoingInvoiceItemGridView.CustomColumnSort += OutgoingInvoiceItemGridViewCustomColumnSort;
            OutgoingInvoiceItemGridView.CustomSummaryCalculate += OutgoingInvoiceItemGridViewCustomSummaryCalculate;
            OutgoingInvoiceSubItemGridView.CustomSummaryCalculate += OutgoingInvoiceSubItemGridViewCustomSummaryCalculate;
            // The plan date starts at the last day of the current month. DaysInMonth supplies the
            // day, for example 30 in a 30-day month.
            datePlan.EditValue = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month));
            repositoryItemDateEdit3.EditValueChanging += RepositoryItemDateEdit3_EditValueChanging;
            btnInvoicePlan.OnAsyncItemClick(btnInvoicePlan_ItemClickAsync);

            // Switching the active child panel is handled so each side panel can respond when it
            // becomes visible.
            panelContainer1.ActiveChildChanged += PanelContainer1_ActiveChildChanged;

            // The child views are disposed and nulled first. After that, Timeworks falls back to
            // an empty list instead of reaching a disposed view.
            DisposeWith(() =>
            {
                if (_timeWorkView != null)
                {
                    _timeWorkView.Dispose();
                    _timeWorkView = null;
                }
                if (_invoicingPlanView != null)
                {
                    _invoicingPlanView.Dispose();
                    _invoicingPlanView = null;
                }
                // These assignments go through the setters, so each list is reset to an empty one
                // rather than left null. The invoice and item filters also run once more on the
                // empty data.
                Invoices = null;
                FilteredInvoiceItems = null;
                InvoiceSubItems = null;
                // InvoiceTypeList has no null handling, so the type binding source is cleared to
                // null here.
                InvoiceTypeList = null;
            });
            taxedRegularItem.OnAsyncItemClick(taxedRegularItem_ItemClickAsync);
            taxedClosingItem.OnAsyncItemClick(taxedClosingItem_ItemClickAsync);
            btnMarkCompleted.OnAsyncItemClick(btnMarkCompleted_ItemClickAsync, true);
            btnUnmarkCompleted.OnAsyncItemClick(btnUnmarkCompleted_ItemClickAsync, true);
            btnAutoFill.OnAsyncItemClick(barButtonItem4_ItemClickAsync);
            btnUpdMeasQuant.OnAsyncItemClick(btnUpdMeasQuant_ItemClickAsync);
            btnInvoiceMeasurements.OnAsyncItemClick(btnInvoiceMeasurements_ItemClickAsync);
            TakeMetadataBtn.OnAsyncClick(TakeMetadataBtn_ClickAsync);
            toolTipController1.OnAsyncGetActiveObjectInfo(toolTipController1_GetActiveObjectInfoAsync);
            radioCustomerFrom.OnAsyncEditValueChanged(radioCustomerFrom_EditValueChangedAsync);
            btnExportToVisma.OnAsyncItemClick(btnExportToVisma_ItemClickAsync);
            barButtonItem1.OnAsyncItemClick(btnPrintReports_ClickAsync);
            taxedAdditionItem.OnAsyncItemClick(taxedAdditionItem_ItemClickAsync);
            barButtonItem5.ItemClick += btnExportToXml_Click;
            // All three export-state buttons call the same filter. The selected button is read
            // inside FilterInvoices, so no state is passed here.
            btnAll.ItemClick += (_, _) => FilterInvoices();
            btnExported.ItemClick += (_, _) => FilterInvoices();
            btnNotExported.ItemClick += (_, _) => FilterInvoices();
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource bindSrcOutgoingInvoice;
        private DevExpress.XtraGrid.GridControl GridControl_OutgoingInvoice;
        private DevExpress.XtraTab.XtraTabControl tabControlInvoice;
        private DevExpress.XtraTab.XtraTabPage xtraTabPosts;
        private DevExpress.XtraGrid.GridControl GridControl_OutgoingInvoiceItem;
        private System.Windows.Forms.BindingSource bindSrcOutgoingInvoiceItem;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAdditionID;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPostNr;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBudgetDescription;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOriginalQuantity;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOriginalUnitPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOriginalPostPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCorrectedQuantity;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPeriodQuantity;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPeriodPostPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPeriodPercent;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotalQuantity;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotalPostPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotalPercent;
        private DevExpress.XtraTab.XtraTabPage xtraTabCalculations;
        private DevExpress.XtraGrid.GridControl GridControl_OutgoingInvoiceSubItem;
        private System.Windows.Forms.BindingSource bindSrcOutgoingInvoiceSubItem;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResourceName;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOriginalQuantity1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOriginalUnitPrice1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOriginalPostPrice1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPeriodQuantity1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPeriodPostPrice1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPeriodPercentage1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit9;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit10;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit11;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit12;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit repositoryItemRichTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageTotals;
        private System.Windows.Forms.BindingSource bindSrcTotals;
        private DevExpress.XtraEditors.TextEdit mvaTxt;
        private DevExpress.XtraEditors.TextEdit nettoTxt;
        private DevExpress.XtraEditors.TextEdit sumNettoTxt;
        private DevExpress.XtraEditors.SimpleButton TakeMetadataBtn;
        private DevExpress.XtraEditors.TextEdit txtDepPrevious;
        private DevExpress.XtraEditors.TextEdit txtDepAmount;
        private DevExpress.XtraEditors.TextEdit txtDepThisPeriod;
        private DevExpress.XtraEditors.TextEdit txtTotalThisPeriod;
        private DevExpress.XtraEditors.TextEdit txtTotalPrevious;
        private DevExpress.XtraEditors.TextEdit txtTotal;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageGeneralData;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.TextEdit prepPeriodsTxt;
        private DevExpress.XtraEditors.TextEdit prepaymentTxt;
        private DevExpress.XtraEditors.TextEdit curPrepPeriodTxt;
        private DevExpress.XtraEditors.TextEdit prepCurPeriodTxt;
        private DevExpress.XtraEditors.TextEdit totalPrepTxt;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.MemoEdit memoEdit4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIsPrinted;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageTimer;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.Columns.GridColumn colSequenceNr;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceDate;
        private DevExpress.XtraGrid.Columns.GridColumn colOutgoingInvoiceType;
        private DevExpress.XtraGrid.Columns.GridColumn colIsClosed;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colPreviousAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colPeriodAmount2;
        private DevExpress.XtraGrid.Columns.GridColumn colDepositAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colCompany;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_RegularInvoice;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ClosingInvoice;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_AddInvoice;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit_InvoiceType;
        private System.Windows.Forms.BindingSource bindSrcOutgoingInvoiceType;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btnAutoFill;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.BarSubItem barSubItem_NewInvoice;
        private DevExpress.XtraBars.BarButtonItem taxedRegularItem;
        private DevExpress.XtraBars.BarButtonItem taxedClosingItem;
        private DevExpress.XtraBars.BarButtonItem taxedAdditionItem;
        private DevExpress.XtraEditors.TextEdit textEdit7;
        private DevExpress.XtraEditors.TextEdit textEdit6;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHasNotes;
        private DevExpress.XtraTab.XtraTabPage tabPageInvoicingPlan;
        private DevExpress.XtraTab.XtraTabPage tabPrognose;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private Misazo.MeldeVan.Controls.GridView OutgoingInvoiceGridView;
        private Misazo.MeldeVan.Controls.BandedGridView OutgoingInvoiceItemGridView;
        private Misazo.MeldeVan.Controls.BandedGridView OutgoingInvoiceSubItemGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNr;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemDepositedOf;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutItem14;
        private DevExpress.XtraGrid.Columns.GridColumn colAdditions;
        private DevExpress.XtraBars.BarButtonItem btnUpdMeasQuant;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryChkIsClosed;
        private DevExpress.XtraGrid.Views.Grid.GridView grdvAddition;
        private DevExpress.XtraGrid.Columns.GridColumn colAddition;
        private DevExpress.XtraGrid.Columns.GridColumn colPeriodAmountA;
        private DevExpress.XtraGrid.Columns.GridColumn colPreviousAmountA;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalAmountA;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoicedPA;
        private System.Windows.Forms.BindingSource bindSrcInvoiceAddition;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel2;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
        private DevExpress.XtraBars.BarEditItem editAutoFillPerc;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryAutoFillPerc;
        private DevExpress.XtraGrid.Columns.GridColumn colBudgetPostPrice;
        private DevExpress.XtraBars.BarButtonItem btnViewDisputed;
        private DevExpress.XtraTab.XtraTabPage tabContacts;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIsCompleted;
        private DevExpress.XtraBars.BarSubItem btnIsCompleted;
        private DevExpress.XtraBars.BarButtonItem btnCompletedAll;
        private DevExpress.XtraBars.BarButtonItem btnCompleted;
        private DevExpress.XtraBars.BarButtonItem btnNotCompleted;
        private DevExpress.XtraBars.BarButtonItem btnMarkCompleted;
        private DevExpress.XtraBars.BarButtonItem btnUnmarkCompleted;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraTab.XtraTabPage tabDocs;
        private DevExpress.XtraBars.BarEditItem dateMeasurements;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraBars.BarButtonItem btnInvoiceMeasurements;
        private DevExpress.XtraEditors.RadioGroup radioCustomerFrom;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemCustomerFrom;
        private DevExpress.XtraEditors.PanelControl panelContacts;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraBars.BarButtonItem btnExportToVisma;
        private DevExpress.XtraBars.BarSubItem ddVismaExport;
        private DevExpress.XtraBars.BarButtonItem btnAll;
        private DevExpress.XtraBars.BarButtonItem btnExported;
        private DevExpress.XtraBars.BarButtonItem btnNotExported;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraGrid.Columns.GridColumn colVismaExportDate;
        private DevExpress.XtraGrid.Columns.GridColumn colVismaInvoiceSum;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl4;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraBars.BarButtonItem btnInvoicePlan;
        private DevExpress.XtraBars.BarEditItem datePlan;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl5;
        private DevExpress.XtraEditors.GroupControl groupNotes;
        private DevExpress.XtraEditors.GroupControl groupPostNotes;
        private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerLeft;
    }
}
