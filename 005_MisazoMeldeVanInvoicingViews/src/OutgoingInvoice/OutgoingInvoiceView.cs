/*
 * This partial WinForms view shows outgoing invoices, their items and their sub-items through
 * binding sources, with child views for time work and an invoicing plan. Assigning Invoices or
 * FilteredInvoiceItems swaps null for an empty list and then re-runs filtering. The disputed-posts
 * button is shown or hidden from AllInvoiceItems and _disputedBudgets, and it is recomputed
 * whenever either one changes. The constructor wires grid events, async toolbar and editor
 * handlers, and a disposal callback that releases the child views and empties the bound lists.
 */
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
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.PostnrEditor;
using Misazo.MeldeVan.Invoicing.Views.InvoicingPlan;
using Misazo.MeldeVan.Invoicing.Views.Prognosis;
using Misazo.MeldeVan.Module.Views.ProjectCustomerData;
using Entities = Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Invoicing.Views.OutgoingInvoice
{
    using Addition = Misazo.MeldeVan.Domain.Entities.Addition;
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
        private bool _isInRole = false;
        private IPostnrEditorView _postnrEditor;
        private IPrognosisView _prognosisView;
        private IProjectCustomerDataView _contactsView;
        private IOutgoingInvoiceDocView _documentsView;
        private IIncomingInvoiceByAdditionDocView _iiDocumentsView;
        private BudgetComparer _budgetComparer;
        private Guid? _selectedAdditionId = null;
        /// <summary>
        /// Holds pairs of budget id and an optional int. It is written only through the
        /// DisputedBudgets setter, which also refreshes btnViewDisputed.
        /// </summary>
        private KeyValuePair<Guid, int?>[] _disputedBudgets;

#pragma warning disable 67
        /// <summary>
        /// Raised only by the delete action that the constructor adds to the invoice grid's menu,
        /// with that grid as sender. It is private, so only this class can subscribe to it.
        /// </summary>
        private event EventHandler DeleteMenuItem;
#pragma warning restore CS0067

#pragma warning disable CS0618 // Type or member is obsolete
        /// <summary>
        /// Replaces the command passed to the constructor. The new modifier hides a base member
        /// with the same name.
        /// </summary>
        public new void WithCommand(IOutgoingInvoiceViewCommand command)
#pragma warning restore CS0618 // Type or member is obsolete
        {
            _command = command;
        }

        /// <summary>
        /// When no time work view exists, a new empty list is returned so callers can enumerate
        /// without a null check. In that case the two date properties below yield null.
        /// </summary>
        private List<Timework> Timeworks => _timeWorkView == null ? new List<Timework>() : _timeWorkView.Timeworks;
        private DateTime? TimeworkDateFrom => _timeWorkView?.DateFrom;
        private DateTime? TimeworkDateTo => _timeWorkView?.DateTo;

        private List<Entities.OutgoingInvoice> Invoices
        {
            get => _invoices;
            set
            {
                // Null becomes an empty list, so the getter never returns null. Each assignment,
                // including the one in the disposal callback, re-runs FilterInvoices.
                _invoices = value ?? new List<Entities.OutgoingInvoice>();
                FilterInvoices();
            }
        }

        private List<OutgoingInvoiceItem> AllInvoiceItems { get; set; }

        private List<OutgoingInvoiceItem> FilteredInvoiceItems
        {
            // Reads back what the binding source holds, so it can differ from the assigned list.
            // The full set is kept in AllInvoiceItems. The as cast yields null when the source is
            // not a List of OutgoingInvoiceItem.
            get => bindSrcOutgoingInvoiceItem.DataSource as List<OutgoingInvoiceItem>;
            set
            {
                AllInvoiceItems = value ?? new List<OutgoingInvoiceItem>();

                FilterInvoiceItems();
                // Runs after filtering and checks all items, not only the filtered ones. The
                // button appears if any item's budget is disputed.
                btnViewDisputed.Visibility = AllInvoiceItems.Any(p => IsPostDisputed(p.BudgetId))
                    ? BarItemVisibility.Always
                    : BarItemVisibility.Never;
            }
        }

        private List<OutgoingInvoiceSubItem> InvoiceSubItems
        {
            get => bindSrcOutgoingInvoiceSubItem.DataSource as List<OutgoingInvoiceSubItem>;
            set
            {
                // Null is replaced by an empty list. RefreshData then makes the grid redraw from
                // the new source.
                bindSrcOutgoingInvoiceSubItem.DataSource = value ?? new List<OutgoingInvoiceSubItem>();
                OutgoingInvoiceSubItemGridView.RefreshData();
            }
        }

        private KeyValuePair<Guid, int?>[] DisputedBudgets
        {
            set
            {
                _disputedBudgets = value;
                // AllInvoiceItems is still null if disputed budgets arrive before any items are
                // assigned. The button then stays hidden until the FilteredInvoiceItems setter
                // runs.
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
        /// <summary>
        /// Defaults to the all-posts chapter with no ids selected.
        /// </summary>
        private SelectedChapterArgs SelectedChapter { get; set; }
            = new SelectedChapterArgs(PostnrChapter.AllPostsId, Array.Empty<Guid>());

        /// <summary>
        /// Starts empty so the Invoices getter is not null before the first assignment.
        /// </summary>
        private List<Entities.OutgoingInvoice> _invoices = new();

        public OutgoingInvoiceView(ILayoutManager layoutManager, IOutgoingInvoiceViewCommand command)
        {
            _layoutManager = layoutManager;
            _command = command;
            // Creates the designer controls, which the statements below need to exist.
            InitializeComponent();

            _chat = new() { Dock = System.Windows.Forms.DockStyle.Fill };

            // CanDeleteFocusedInvoice decides whether the grid offers the delete action. Choosing
            // the action raises DeleteMenuItem.
            OutgoingInvoiceGridView.AddDeleteMenuItem(CanDeleteFocusedInvoice, () => DeleteMenuItem?.Invoke(OutgoingInvoiceGridView, EventArgs.Empty));

            OutgoingInvoiceItemGridView.CustomColumnSort += OutgoingInvoiceItemGridViewCustomColumnSort;
            OutgoingInvoiceItemGridView.CustomSummaryCalculate += OutgoingInvoiceItemGridViewCustomSummaryCalculate;
            OutgoingInvoiceSubItemGridView.CustomSummaryCalculate += OutgoingInvoiceSubItemGridViewCustomSummaryCalculate;
            // Sets the plan date to the last day of the current month. For a month of 30 days,
            // DaysInMonth returns 30, giving day 30 of that month.
            datePlan.EditValue = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month));
            repositoryItemDateEdit3.EditValueChanging += RepositoryItemDateEdit3_EditValueChanging;
            btnInvoicePlan.OnAsyncItemClick(btnInvoicePlan_ItemClickAsync);

            panelContainer1.ActiveChildChanged += PanelContainer1_ActiveChildChanged;

            // On disposal, each child view is disposed and its field nulled. Then each bound
            // property is set to null, and the setters' null handling turns that into empty lists.
            // The Invoices and FilteredInvoiceItems setters also re-run filtering and reset button
            // visibility.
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
                Invoices = null;
                FilteredInvoiceItems = null;
                InvoiceSubItems = null;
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
            // Unlike its neighbours, this button uses a plain synchronous click handler.
            barButtonItem5.ItemClick += btnExportToXml_Click;
            // Each of these three buttons re-runs FilterInvoices on the current Invoices list
            // without reassigning it.
            btnAll.ItemClick += (_, _) => FilterInvoices();
            btnExported.ItemClick += (_, _) => FilterInvoices();
            btnNotExported.ItemClick += (_, _) => FilterInvoices();
        }
    }
}
