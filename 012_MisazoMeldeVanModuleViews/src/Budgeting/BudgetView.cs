/*
 * Shows a project's budget posts in a DevExpress grid bound through budgetBindingSource, and hosts
 * a descriptions panel and a calculations panel in tab pages beside it. The constructor builds the
 * controls, adds the grid's context menu items (each with a visibility test and an action) and
 * hooks the bar buttons to async handlers. ViewReadyAsync runs later. It creates the descriptions
 * view once, runs the command's own ready step under the progress bar, attaches the binding-source
 * handlers, builds the custom reports menu, adjusts the risk columns, applies the saved layout and
 * finally creates the calculations view. Data and project access go through _command, and the
 * child views report list changes back here so the grid can be refreshed.
 */
using Autofac;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraRichEdit;
using DevExpress.Utils;
using System.Windows.Forms;
using Unit = Misazo.MeldeVan.Domain.Custom.Unit;
using DevExpress.XtraBars;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraTab;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.Budgeting.CheckBudget;
using Misazo.MeldeVan.Module.Views.Budgeting.PriceRequest;
using Misazo.MeldeVan.Module.Views.Budgeting.ProjectResources;
using Misazo.MeldeVan.Module.Views.PostnrEditor;
using Misazo.MeldeVan.Module.Views.PostnrLevels;
using System.ComponentModel;
using Semver;
using Misazo.MeldeVan.CompositeUI;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Module.Views.Budgeting.Calculations;
using Misazo.MeldeVan.Module.Views.Budgeting.Descriptions;
using Misazo.MeldeVan.Module.Views.Budgeting.ExpAutoSearch;
using Misazo.MeldeVan.Module.Views.Budgeting.Notes;
using Misazo.MeldeVan.Module.Views.Budgeting.Revision;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;

using Misazo.MeldeVan.Infrastructure.EventTopics;
using Microsoft.VisualStudio.Threading;

namespace Misazo.MeldeVan.Module.Views.Budgeting
{
    [Misazo.MeldeVan.Localization.Localization("c9723442-d578-4b08-b0e0-691f5606f07e")]
    public partial class BudgetView : UserControlWithProgressBar, IBudgetView
    {
        /// <summary>
        /// Used once the view is ready: it receives the budget grid together with the layouts
        /// submenu, after the risk-cover columns have been removed or renamed.
        /// </summary>
        private readonly ILayoutManager _layoutManager;
        /// <summary>
        /// Set by the constructor and replaceable through WithCommand; the Project property and
        /// every menu and button action read it at call time, so a replaced command takes effect at
        /// once.
        /// </summary>
        private IBudgetViewCommand _command;
        /// <summary>
        /// Full budget list behind AllBudgets and AllActiveBudgets; AllActiveBudgets dereferences
        /// it, so it must be assigned before that getter is read.
        /// </summary>
        private List<Budget> _allBudgets;
        /// <summary>
        /// When set, the descriptions view is switched into addition mode, the calculations view
        /// receives it, and its Id is passed to custom reports.
        /// </summary>
        private Addition _addition;
        private CheckBudgetArgs _checkBudgetArgs;
        private Dictionary<Guid, decimal> _calculatedPrices;
        private Guid? _selectedContractTenderId;
        private Guid[] _selectedProjectResourceIds;        
        private IPostnrEditorView _postnrEditor;
        private IPriceRequestView _priceRequestView;
        private IProjectResourcesView _projectResourcesView;
        private INotesView _notesView;
        private readonly GridColumn _colIsActive = new GridColumn();
        private List<GridColumn> _budgetNumericColumns;
        private Dictionary<string, decimal> _budgetTotals;
        private DockManagerTabbedWorkspace _rightDock;
        private ICheckBudgetView _checkBudgetView;
        private bool _renumberingRequired = false;
        private readonly decimal[] _allowedRsQuantities = { -1, 0, 1 };
        private IExpAutoSearchView _expAutoSearchView;
        private IRevisionView _revisionView;
        private PostnrLevels.IPostnrLevelsView _postnrLevelsView;
        /// <summary>
        /// Created and added to its tab page right away, but kept apart from _calculationsView
        /// until its ready callback has run.
        /// </summary>
        private ICalculationsView _calculationsViewInner;
        /// <summary>
        /// Stays null until the inner calculations view reports it is ready, so every use of it
        /// here is null-conditional and does nothing before then.
        /// </summary>
        private ICalculationsView _calculationsView;
        private IDescriptionsView _descriptionsView;
        /// <summary>
        /// Starts as the "all posts" chapter with no ids; the reports callback compares its
        /// ChapterId with the "without chapter" id to set WithoutChapter.
        /// </summary>
        public PostnrEditor.SelectedChapterArgs SelectedChapter { get; private set; } = new(PostnrChapter.AllPostsId, Array.Empty<Guid>());
        private bool _showUnreadNotes;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.BindingSource budgetBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.GridControl budgetGridControl;
        private DevExpress.XtraGrid.Columns.GridColumn colPostNr;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkCode;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colIsAlternative;
        private DevExpress.XtraGrid.Columns.GridColumn colMarkupPercent;
        private DevExpress.XtraGrid.Columns.GridColumn colContributionMargin;
        private DevExpress.XtraGrid.Columns.GridColumn colContributionMarginPercent;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalCoverPercent;
        private DevExpress.XtraGrid.Columns.GridColumn colIsCompleted;
        private DevExpress.XtraGrid.Columns.GridColumn colPostID;
        private DevExpress.XtraGrid.Columns.GridColumn colPostCost;
        private DevExpress.XtraGrid.Columns.GridColumn colVATRate;
        private DevExpress.XtraGrid.Columns.GridColumn colRoundingPrecision;
        private DevExpress.XtraGrid.Columns.GridColumn colUnit;
        private DevExpress.XtraGrid.Columns.GridColumn colVATIncluded;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitCost;
        private DevExpress.XtraGrid.Columns.GridColumn colPostPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colAddedToTender;
        private DevExpress.XtraGrid.Columns.GridColumn colHasExternalNotes;
        private DevExpress.XtraGrid.Columns.GridColumn colHasInternalNotes;
        private DevExpress.XtraGrid.Columns.GridColumn colVATAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colWorkcodeStandardID;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraTab.XtraTabControl tabControlProject;
        private DevExpress.XtraTab.XtraTabPage tabPageText;
        private DevExpress.XtraTab.XtraTabPage tabPageCalculations;
        private DevExpress.XtraGrid.Columns.GridColumn colCanBePriced;
        private DevExpress.XtraGrid.Columns.GridColumn colUnbDescription;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarSubItem ProjectTools;
        private DevExpress.XtraBars.BarButtonItem ProjectTools_ResourceView;
        private DevExpress.XtraBars.BarButtonItem ProjectTools_CostGroups;
        private DevExpress.XtraBars.BarButtonItem ProjectTools_Rounding;
        private DevExpress.XtraBars.BarButtonItem ProjectTools_Revision;
        private DevExpress.XtraBars.BarSubItem CoverTools;
        private DevExpress.XtraBars.BarButtonItem CoverTools_PostCover;
        private DevExpress.XtraBars.BarButtonItem CoverTools_ResourceCover;
        private DevExpress.XtraBars.BarButtonItem CoverTools_AdjustPrice;
        private DevExpress.XtraBars.BarButtonItem CoverTools_MarkupPercent;
        private DevExpress.XtraBars.BarSubItem LockButton;
        private DevExpress.XtraGrid.Columns.GridColumn colSequenceNr2;
        private DevExpress.XtraGrid.Columns.GridColumn colSequenceNr1;
        private DevExpress.XtraRichEdit.UI.CutItem cutItem3;
        private DevExpress.XtraRichEdit.UI.ParagraphBar paragraphBar4;
        private DevExpress.XtraGrid.Columns.GridColumn colUnbCostGroup;
        private DevExpress.XtraBars.BarCheckItem lock_cost;
        private DevExpress.XtraGrid.Columns.GridColumn colIsPriceLocked;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barWorkCodes;
        private DevExpress.XtraBars.BarButtonItem btnToExcel;
        private DevExpress.XtraBars.BarSubItem barMenuLayouts;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarButtonItem expAutosearch;
        private DevExpress.XtraBars.BarButtonItem barButtonCheckBudget;
        private DevExpress.XtraGrid.Columns.GridColumn colIsOptional;
        private DevExpress.XtraBars.BarCheckItem lock_budget;
        private DevExpress.XtraBars.BarCheckItem lock_description;
        private DevExpress.XtraBars.BarCheckItem fix_price;
        private DevExpress.XtraBars.BarButtonItem bbI_PostnrPlan;
        private Controls.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colHasTenderCalculations;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryUnitComboBox;
        private DevExpress.XtraBars.BarButtonItem btnImport;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel2;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel3;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel3_Container;
        private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
        private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerLeft;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryTextIcon;
        private DevExpress.XtraGrid.Columns.GridColumn colIsInvoiced;
        private DevExpress.XtraBars.BarSubItem menuCompleted;
        private DevExpress.XtraBars.BarButtonItem btnCompletedAll;
        private DevExpress.XtraBars.BarButtonItem btnCompleted;
        private DevExpress.XtraBars.BarButtonItem btnNotCompleted;
        private DevExpress.XtraBars.BarButtonItem btnMarkCompleted;
        private DevExpress.XtraBars.BarButtonItem btnUnmarkCompleted;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem btnGeminiConnected;
        private GridColumn colRisk1Percent;
        private GridColumn colRisk2Percent;
        private GridColumn colRisk1Amount;
        private GridColumn colRisk2Amount;
        private GridColumn colMarkupAmount;
        private GridColumn colProducedQuantity;
        private GridColumn colProducedPrice;
        private GridColumn colProducedPricePercent;
        private GridColumn colClosingMeasurementDate;
        private GridColumn colInvoicedQuantity;
        private GridColumn colInvoicedPrice;
        private GridColumn colInvoicedPercent;
        private GridColumn colPrognosedPercent;
        private GridColumn colPrognosedQuantity;
        private GridColumn colPrognosedPrice;
        private GridColumn colPrognosedChange;
        private GridColumn colRoundingAppliedTo;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryRoundingLookUp;
        private DevExpress.XtraBars.BarButtonItem btnImportAma;
        private DevExpress.XtraBars.BarButtonItem btnExportAma;
        private DevExpress.XtraBars.BarSubItem menuIsActive;
        private DevExpress.XtraBars.BarButtonItem btnActiveAll;
        private DevExpress.XtraBars.BarButtonItem btnActive;
        private DevExpress.XtraBars.BarButtonItem btnNotActive;
        private DevExpress.XtraBars.BarButtonItem btnMarkActive;
        private DevExpress.XtraBars.BarButtonItem btnUnmarkActive;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel4;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel4_Container;

        /// <summary>
        /// Swaps the command after construction; later calls, including the Project getter, use the
        /// new one.
        /// </summary>
        public void WithCommand(IBudgetViewCommand command)
        {
            _command = command;
        }

        public List<Misazo.MeldeVan.Domain.Entities.Standard> Standards
        {
            get;
            set;
        }

        public List<Misazo.MeldeVan.Domain.Entities.Budget> FilteredBudgets
        {
            // The "as" cast yields null if the binding source holds anything other than a
            // List<Budget>, for example before data is bound.
            get { return budgetBindingSource.DataSource as List<Misazo.MeldeVan.Domain.Entities.Budget>; }
        }

        public List<Misazo.MeldeVan.Domain.Entities.Budget> AllActiveBudgets
        {
            // Keeps only budgets whose ExpiredRevNr has no value; a budget with ExpiredRevNr 3 is
            // left out. FindAll builds a new list on each read.
            get { return _allBudgets.FindAll(p => !p.ExpiredRevNr.HasValue); }
        }

        public List<Misazo.MeldeVan.Domain.Entities.Budget> AllBudgets
        {
            get { return _allBudgets; }
        }

        /// <summary>
        /// Write-only; each assignment adds the schema's columns to the budget grid.
        /// </summary>
        public Microsoft.OpenApi.IOpenApiSchema UserDefinedSchema
        {
            set
            {
                gridView1.AddSchemaColumns(value, true, true, false);
            }
        }

        public List<Misazo.MeldeVan.Domain.Entities.CostGroup> CostGroups
        {
            get;
            set;
        }

        public Misazo.MeldeVan.Application.Project.Query.ReadOnlyDefaultProjectSettings ProjectSettings
        {
            get;
            set;
        }

        private Misazo.MeldeVan.Domain.Entities.Project Project
        {
            // Not cached: every read asks the command again, so the result follows whatever the
            // command currently returns.
            get
            {
                return _command.GetProject();
            }
        }

        #region interface BudgetView
        public Dictionary<Guid, string> DescriptionPlains
        {
            get;
            set;
        }

        /// <summary>
        /// Null until the calculations view has finished its ready step.
        /// </summary>
        public Misazo.MeldeVan.Domain.Entities.CalculationGroup CurrentCalculationGroup => _calculationsView?.CurrentCalculationGroup;

        /// <summary>
        /// Starts with an empty handler, so raising it with no subscribers does nothing and needs
        /// no null check.
        /// </summary>
        public event Action Loaded = () => { };

        /// <summary>
        /// Raised after paste, recalculation and calculation changes; also starts with an empty
        /// handler so it can be invoked directly.
        /// </summary>
        public event EventHandler BudgetModified = (_, _) => { };

        /// <summary>
        /// Read by the custom reports callback for RevisionNr and XmlProjectId; both stay null
        /// while no revision is set.
        /// </summary>
        public Misazo.MeldeVan.Domain.Entities.Revision CurrentRevision
        {
            get;
            private set;
        }

        public HashSet<Guid> BudgetsConnectedToTender
        {
            get;
            set;
        }

        public HashSet<(Guid BudgetId, Guid ContractTenderId, Guid[] CalculationIds)> BudgetsWithTenderCalculations
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// Null when the direct parent is not a Form, for example when the view sits inside another
        /// container.
        /// </summary>
        private Form MainParentForm => Parent as Form;

        /// <summary>
        /// Write-only; only enables or disables the corresponding bar button.
        /// </summary>
        public bool EnableGeminiConnected
        {
            set
            {
                btnGeminiConnected.Enabled = value;
            }
        }

        /// <summary>
        /// InitializeComponent must run first because Initialize and the lines after it use the
        /// grid, panels and buttons it creates.
        /// </summary>
        public BudgetView(ILayoutManager layoutManager, IBudgetViewCommand command)
        {
            _layoutManager = layoutManager;
            _command = command;

            InitializeComponent();
            Initialize();

            // Clearing the active child leaves no side panel selected when the view first opens.
            panelContainer1.ActiveChild = null;
            // The validator and the unit combo box both take Unit.GetList(), so values offered in
            // the dropdown always pass the UnitName check and other text is flagged.
            gridView1.AddCustomValidator("UnitName", Unit.GetList().OfType<object>().ToArray(), Misazo.MeldeVan.Controls.Properties.Resources.UnitDiffersFromUnits);
            repositoryUnitComboBox.Items.AddRange(Unit.GetList().OfType<object>().ToArray());
            
            // The copy item appears when either the description or the price may be read, and it
            // copies all selected rows.
            gridView1.AddAsyncContextMenuItem(() => CanReadDescription() || CanReadPrice(),
                () => _command.CopyPostsAsync(GetSelectedBudgets()),
                Properties.Resources.CopyPost);
            gridView1.AddAsyncContextMenuItem(CanPastePosts,
                async () =>
                {
                    // The paste result is checked so BudgetModified fires only when the paste
                    // reports that something changed.
                    if (await _command.PastePostsAsync(false))
                        BudgetModified(this, EventArgs.Empty);
                },
                Properties.Resources.PastePost);
            gridView1.AddAsyncContextMenuItem(CanDeletePosts, TryDeleteSelectedBudgetsAsync, Properties.Resources.DeletePost);
            gridView1.AddAsyncContextMenuItem(CanReadDescription, () => ShowWorkCodesAsync(true), Properties.Resources.ShowWorkcode);
            // Copying calculations is offered only with fewer than two rows selected; before the
            // calculations view is ready the action does nothing.
            gridView1.AddContextMenuItem(() => CanReadCalculation() && GetSelectedBudgets().Count < 2, () => _calculationsView?.CopyAllCalculations(),
                Properties.Resources.CopyCalculations);
            // Returns an already completed task when the calculations view is not ready, so the
            // menu still has something to await.
            gridView1.AddAsyncContextMenuItem(CanPasteCalculations, () => _calculationsView != null ? _calculationsView.PasteAllCalculationsAsync(GetSelectedBudgets()) : Task.CompletedTask, Properties.Resources.PasteCalculations);
            gridView1.AddAsyncContextMenuItem(CanMovePostToChapter,
                async () =>
                {
                    // The postnr editor is initialised first because _postnrEditor is used right
                    // after and may not exist yet.
                    await InitPostNrEditorAsync();
                    _postnrEditor.SetPostsToMove(GetSelectedBudgets());
                }, Properties.Resources.MovePostToChapter);
            gridView1.AddAsyncContextMenuItem(() =>
                    {
                        var activeBudget = GetCurrentBudgetRow();
                        // Offered only for a current row that has a work code, when descriptions
                        // may be written and the row's text is not locked for this project.
                        return activeBudget != null && !string.IsNullOrEmpty(activeBudget.WorkCode) && CanWriteDesc() && !activeBudget.IsTextLocked(Project);
                    },
                DeleteCurrentBudgetWorkcodeAsync, Properties.Resources.DeleteWorkcode);
            
            gridView1.AddAsyncContextMenuItem(() =>
            {
                    var activeBudget = GetCurrentBudgetRow();
                    // Recalculation needs a priceable current row and at most one selected row;
                    // BudgetModified is raised after the await whatever the recalculation did.
                    return activeBudget != null && activeBudget.CanBePriced && GetSelectedBudgets().Count <= 1;
                }, 
                async () =>
                {
                    await _command.RecalculateBudgetAsync(GetCurrentBudgetRow());
                    BudgetModified(this, EventArgs.Empty);
                }, Properties.Resources.RecalculatePost);

            // These buttons go through the async click helper, some with an extra true argument;
            // the AMA import button below uses a plain synchronous ItemClick handler instead.
            barButtonItem7.OnAsyncItemClick(barButtonItem3_ItemClickAsync);
            btnExportAma.OnAsyncItemClick(BtnExportAma_ItemClickAsync);
            CoverTools_MarkupPercent.OnAsyncItemClick(CoverTools_MarkupPercent_ItemClickAsync);
            barWorkCodes.OnAsyncItemClick(barListItem1_ItemClickAsync);
            bbI_PostnrPlan.OnAsyncItemClick(bbI_PostnrPlan_ItemClickAsync);
            panelContainer1.OnAsyncActiveChildChanged(PanelContainer1_ActiveChildChangedAsync);
            btnCompletedAll.OnAsyncItemClick(btnCompletedAll_ItemClickAsync, true);
            btnCompleted.OnAsyncItemClick(btnCompleted_ItemClickAsync, true);
            btnNotCompleted.OnAsyncItemClick(btnNotCompleted_ItemClickAsync, true);
            CoverTools_PostCover.OnAsyncItemClick(CoverTools_PostCover_ItemClickAsync);
            CoverTools_AdjustPrice.OnAsyncItemClick(CoverTools_AdjustPrice_ItemClickAsync);
            CoverTools_ResourceCover.OnAsyncItemClick(CoverTools_ResourceCover_ItemClickAsync);
            fix_price.OnAsyncItemClick(fix_price_ItemClickAsync);
            lock_description.OnAsyncItemClick(allow_description_ItemClickAsync);
            lock_budget.OnAsyncItemClick(lock_budget_ItemClickAsync);
            lock_cost.OnAsyncItemClick(lock_cost_ItemClickAsync);
            btnGeminiConnected.OnAsyncItemClick(btnGeminiConnected_ItemClickAsync);
            btnMarkCompleted.OnAsyncItemClick(btnMarkCompleted_ItemClickAsync, true);
            btnUnmarkCompleted.OnAsyncItemClick(btnUnmarkCompleted_ItemClickAsync, true);
            btnImportAma.ItemClick += new ItemClickEventHandler(btnImportAma_ItemClick);
        }

        protected override async Task ViewReadyAsync()
        {

            // The null check makes the descriptions view get created and added to its tab only
            // once, even if the view becomes ready again.
            if (null == _descriptionsView)
            {
                _descriptionsView = _command.GetDescriptionsView();
                _descriptionsView.Dock = DockStyle.Fill;
                _descriptionsView.RaiseBudgetListChangedEvents += raise =>
                {
                    // The flag is passed on first; when it is true the budget grid and the
                    // calculation grids are refreshed to show what the descriptions view changed.
                    RaiseChangeEventsLocal(raise);
                    if (raise)
                    {
                        RefreshBudgetGridData();
                        _calculationsView?.RefreshGrids();
                    }
                };
                tabPageText.Controls.Add(_descriptionsView as Control);
                if (_addition is not null && _descriptionsView is not null)
                {
                    // An addition already set at this point puts the new descriptions view into
                    // addition mode, read-only or not according to IsReadOnlyAddition.
                    await _descriptionsView.SetAdditionModeAsync(IsReadOnlyAddition());
                }
            }
            // The command's ready step runs under the progress bar before view state and rights
            // are applied, so both work on what it loaded.
            await base.WithProgressBarAsync(_command.ViewReadyAsync);
            await SetViewStateAsync();
            CheckRights();

            // The list-changed and adding-new handlers are attached only after the command's ready
            // step and the state and rights setup.
            budgetBindingSource.OnAsyncListChanged(budgetBindingSource_ListChangedAsync);
            budgetBindingSource.AddingNew += budgetBindingSource_AddingNew;

            InitAfterLoad();
            // Subscribers to Loaded are notified after InitAfterLoad, before the reports menu and
            // columns are set up.
            Loaded();
            // The callback fills each report's context when it runs, not when the menu is built:
            // the addition id, whether the "without chapter" chapter is selected, the chapter path
            // only for a chapter that is not predefined, and the revision number and XML project
            // id. DisposeWhen ties the menu's lifetime to this control.
            barButtonItem2.AddCustomReportsMenu((await _command.GetCustomReportsAsync()), c =>
            {
                var chapter = _postnrEditor?.GetCurrentChapter();
                c.AdditionId = _addition?.Id;
                c.WithoutChapter = SelectedChapter.ChapterId == PostnrChapter.WithoutChapterId;
                c.ChapterPath = chapter is { IsPredefined: false } ? chapter.Path : null; 
                c.RevisionNr = CurrentRevision?.RevisionNr;
                c.XmlProjectId = CurrentRevision?.XmlProjectId;
            }, t => WithProgressBarAsync(t)).DisposeWhen(this);
            // The property pattern fails on null settings. Only settings with UseRiskCovers false
            // remove the risk and markup columns; null settings, or UseRiskCovers true, keep them
            // and rename the margin captions to total cover.
            if (ProjectSettings is { UseRiskCovers: false })
            {
                gridView1.Columns.Remove(colMarkupAmount);
                gridView1.Columns.Remove(colRisk1Percent);
                gridView1.Columns.Remove(colRisk1Amount);
                gridView1.Columns.Remove(colRisk2Percent);
                gridView1.Columns.Remove(colRisk2Amount);
                gridView1.Columns.Remove(colTotalCoverPercent);
                
            }
            else
            {
                colContributionMargin.Caption = Properties.Resources.TotalCover;
                colContributionMarginPercent.Caption = Properties.Resources.TotalCoverPercent;
            }
            // Applied after the column changes above, so the layout works with the columns that
            // remain.
            _layoutManager.ApplyLayout(gridView1, barMenuLayouts);
            // Guarded like the descriptions view so the calculations view is created and added
            // once.
            if (null == _calculationsViewInner)
            {
                _calculationsViewInner = _command.GetCalculationsView();
                _calculationsViewInner.Dock = DockStyle.Fill;
                _calculationsViewInner.RaiseBudgetListChangedEvents += raise =>
                {
                    // The calculations view uses the global variant of change raising, unlike the
                    // descriptions view; when the flag is true only the budget grid is refreshed.
                    RaiseChangeEventsGlobal(raise);
                    if (raise)
                        RefreshBudgetGridData();
                };
                _calculationsViewInner.CalculationsChanged += () => BudgetModified(this, EventArgs.Empty);
                // Publishes the inner view as _calculationsView only after it is ready, then
                // applies any current addition and loads the budget in the current row.
                _calculationsViewInner.RunAfterViewReady(() =>
                    {
                        _calculationsView = _calculationsViewInner;
                        if (_addition is not null)
                            _calculationsView.SetAddition(_addition);
                        return _calculationsView.SetBudgetAsync(GetCurrentBudgetRow());
                    });
                // Creating the control here lets it start its own setup before it is placed on the
                // calculations tab.
                _calculationsViewInner.CreateControl();
                tabPageCalculations.Controls.Add(_calculationsViewInner as Control);
            }
        }

        /// <summary>
        /// Reloading is left to the command, which reloads both budgets and descriptions.
        /// </summary>
        public override Task ReloadAsync() => _command.ReloadBudgetsAndDescriptionsAsync();
    }
}
