/*
 * A DevExpress WinForms control that shows and edits one project's metadata on several tab pages,
 * with the project held in bindSrcProject. An injected command object supplies everything the
 * control does not own: the customer list, lookup data, child views for contacts, documents, users
 * and linked details, access checks, numbering and the map tile template. ViewReadyAsync sets
 * things up in a fixed order: it loads data, filters the customer and contact person lookups
 * against the loaded project, registers events, fills the lookup lists and then enables controls.
 * Child views are created the first time their tab is selected. When a bound project field
 * changes, the change is saved right away, and a customer change first refilters the contact
 * persons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Controls2;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Module.Extensions;
using Misazo.MeldeVan.Module.Views.Documents.Project;
using Misazo.MeldeVan.Module.Views.ProjectCustomerData;
using Misazo.MeldeVan.Module.Views.PostnrLevels;
using Misazo.MeldeVan.Module.Views.Settings.UserRights.ProjectUsers;
using Misazo.MeldeVan.XmlSchemas;
using ValidateRowEventArgs = DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs;
using ICustomerList = Misazo.MeldeVan.Application.Common.Interfaces.ICustomerList;
using DevExpress.XtraVerticalGrid.Rows;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectDetails;

namespace Misazo.MeldeVan.Module.Views.Metadata
{
    [Localization("ef3be4f4-c9a9-47cb-a1a4-e6e1804a20d0")]
    public partial class MetadataView : UserControlWithProgressBar, IMetadataView
    {
        #region Private Fields

        /// <summary>
        /// Set by the constructor and can be replaced later by WithCommand; every data load, child
        /// view, access check and number request goes through it.
        /// </summary>
        private IMetadataViewCommand _command;

        /// <summary>
        /// Created on the first visit to the contact tab from the Project of that moment, and
        /// reused after that.
        /// </summary>
        private IProjectCustomerDataView _contactsView;


        /// <summary>
        /// Created on the first visit to the documents tab, docked left with a fixed width of 400.
        /// </summary>
        private IProjectDocView _documentsView;
        /// <summary>
        /// Disposed and set to null in the DisposeWith cleanup, as are the users view, the map and
        /// the linked details view.
        /// </summary>
        private IPostnrLevelsView _postnrLevelsView;
        private IProjectUsersView _projectUsersView;

        /// <summary>
        /// Built only when still null, so it keeps the boundary the project had when the area tab
        /// was first opened.
        /// </summary>
        private GeoJsonMap _geoJsonMap;
        /// <summary>
        /// Its Loaded event writes SyncConflictCount into the SyncConflicts setter, which updates
        /// the tab caption.
        /// </summary>
        private IProjectDetailsView _geminiConnectedProjectDetails;

        /// <summary>
        /// The fields below are designer controls created and laid out by InitializeComponent; the
        /// bindSrc* sources feed the bound editors and grids.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabCalculation;
        private DevExpress.XtraTab.XtraTabPage tabContact;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit textEdit11;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit textEdit12;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit textEdit13;
        private DevExpress.XtraEditors.TextEdit textEdit14;
        private DevExpress.XtraEditors.TextEdit textEdit15;
        private DevExpress.XtraEditors.TextEdit textEdit16;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit textEdit17;
        private DevExpress.XtraEditors.TextEdit textEdit18;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.TextEdit textEdit19;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.TextEdit textEdit20;
        private DevExpress.XtraTab.XtraTabPage tabTender;
        /// <summary>
        /// Filled through the write-only ProjectStatuses setter in ViewReadyAsync.
        /// </summary>
        private System.Windows.Forms.BindingSource bindSrcProjectStatus;
        private DevExpress.XtraEditors.TextEdit txtMaxDeposit;
        private DevExpress.XtraEditors.TextEdit txtDeposit;
        /// <summary>
        /// Given a filtered source over the command's customer list in ViewReadyAsync.
        /// </summary>
        private Misazo.MeldeVan.Controls.BindingSourceEx bindSrcCustomer;
        /// <summary>
        /// Filtered to the current customer's persons, and filtered again whenever the project's
        /// CustomerId changes.
        /// </summary>
        private Misazo.MeldeVan.Controls.BindingSourceEx bindSrcCustomerContactPerson;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource bindSrcProjectTender;
        private System.Windows.Forms.BindingSource bindSrcBudgetIncomeSummary;
        private System.Windows.Forms.BindingSource bindSrcBudgetSummary;
        private DevExpress.XtraEditors.LookUpEdit lookUpCurrency;
        /// <summary>
        /// Holds the single Project being edited; its ItemChanged notifications drive
        /// bindSrcProject_ListChangedAsync, which saves.
        /// </summary>
        private System.Windows.Forms.BindingSource bindSrcProject;
        private DevExpress.XtraGrid.Columns.GridColumn colCompanyName;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colPLACE;
        private DevExpress.XtraGrid.Columns.GridColumn colPERSOVERONE;
        private DevExpress.XtraTab.XtraTabPage tabPostnrPlan;
        private DevExpress.XtraTab.XtraTabPage tabDocuments;
        private DevExpress.XtraEditors.CheckEdit chkAdditionGroup;
        private DevExpress.XtraEditors.LookUpEdit lookUpMeasurementSt;
        private System.Windows.Forms.BindingSource bindSrcMeasurementStatus;
        private DevExpress.XtraTab.XtraTabPage tabGeneral;
        private DevExpress.XtraEditors.TextEdit txtProjectName;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.TextEdit txtCustomerProjNum;
        private DevExpress.XtraEditors.LookUpEdit lookUpCustome;
        private DevExpress.XtraEditors.SimpleButton btnNextOfferNumber;
        private DevExpress.XtraEditors.SimpleButton btnNextProjectNumber;
        private DevExpress.XtraEditors.DateEdit dateProjectEndDate;
        private DevExpress.XtraEditors.TextEdit txtProjectNumber;
        private DevExpress.XtraEditors.LookUpEdit lookUpProjectStatus;
        private DevExpress.XtraEditors.TextEdit txtOfferNumber;
        private DevExpress.XtraEditors.DateEdit dateOfferActualDate;
        private DevExpress.XtraEditors.DateEdit dateProjectStartDate;
        private DevExpress.XtraEditors.TextEdit txtIncome;
        private DevExpress.XtraEditors.TextEdit txtNegotiatedCost;
        private DevExpress.XtraEditors.TextEdit txtContractProfitPerc;
        private DevExpress.XtraEditors.TextEdit txtContractIncome;
        private DevExpress.XtraEditors.TextEdit txtCost;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.CheckEdit chkBudgetLock;
        private DevExpress.XtraEditors.TextEdit txtNegotiatedIncome;
        private DevExpress.XtraEditors.TextEdit txtContractProfit;
        private DevExpress.XtraEditors.TextEdit txtFixIncome;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.TextEdit txtContractCost;
        private DevExpress.XtraEditors.TextEdit txtNegotiatedProfit;
        private DevExpress.XtraEditors.TextEdit txtFixCost;
        private DevExpress.XtraEditors.TextEdit txtFixProfit;
        private DevExpress.XtraEditors.TextEdit txtProfit;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.CheckEdit chkFixPricesLock;
        private DevExpress.XtraEditors.TextEdit txtProfitPerc;
        private DevExpress.XtraEditors.TextEdit txtFixProfitPerc;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPostPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVATAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLockedPostPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLockedVATAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNegotiatedPostPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNegotiatedVATAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colContractPostPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colContractVATAmount;
        private DevExpress.XtraLayout.LayoutControl layoutProjectSettings;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8x;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControl layoutProjectInfo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup13;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup17;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem7;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem8;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem9;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem10;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem11;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem50;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem51;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem52;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem53;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem54;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem55;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem56;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem57;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem58;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem59;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem60;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem61;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem62;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem63;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem64;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraTab.XtraTabPage tabProjectUsers;
        private DevExpress.XtraTab.XtraTabPage tabMeasurement;
        private Misazo.MeldeVan.Controls.GridView grdvMetadataTenders;
        private Misazo.MeldeVan.Controls.BandedGridView bandedGridView1;
        private Misazo.MeldeVan.Controls.GridView gridView2;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraEditors.ButtonEdit btnProjectFolder;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit2;
        private DevExpress.XtraLayout.LayoutControlGroup groupMeasureReports;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private System.Windows.Forms.BindingSource bindSrcMeasureReportTemplate;
        private DevExpress.XtraLayout.LayoutControlGroup groupMeasurement;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem65;
        private DevExpress.XtraEditors.LookUpEdit lookUpCustomerPerson;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem66;
        private DevExpress.XtraTab.XtraTabPage tabProjectArea;
        private System.Windows.Forms.BindingSource bindSrcContractType;
        private DevExpress.XtraEditors.LookUpEdit editContractType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraTab.XtraTabPage tabGeminiConnectedProjectDetails;
        private DevExpress.XtraEditors.TextEdit txtSentBy;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemSentBy;
        private DevExpress.XtraEditors.DateEdit dateOfferDeadline;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraEditors.CheckEdit chkPriority;
        private DevExpress.XtraTab.XtraTabPage tabCustomFields;
        private DevExpress.XtraVerticalGrid.VGridControl gridCustomFields;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem5;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem6;
        private DevExpress.XtraEditors.ButtonEdit btnAdditionFolder;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private Misazo.MeldeVan.Module.Controls2.LookUpWorker lookUpWorker;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;

        #endregion Private Fields

        #region Public Constructors
        /// <summary>
        /// Replaces the command given to the constructor; only calls made after this use the new
        /// command.
        /// </summary>
        public void WithCommand(IMetadataViewCommand command)
        {
            _command = command;
        }

        /// <summary>
        /// Stores the command before InitializeComponent, wires up the lookups and handlers, and
        /// registers disposal of the lazily created children.
        /// </summary>
        public MetadataView(IMetadataViewCommand command)
        {
            _command = command;
            InitializeComponent();

            // Clear buttons let the user empty these lookups, which sets the bound value to
            // nothing instead of forcing a choice.
            lookUpCustome.AddClearButton();
            lookUpCustomerPerson.AddClearButton();
            lookUpCurrency.AddClearButton();
            lookUpWorker.AddClearButton();

            xtraTabControl1.TabIndex = 0;

            // Reads the budget lock once here, so the fix-price lock is read-only if the budget
            // lock already starts checked; later toggles are not tracked in this method.
            chkFixPricesLock.Properties.ReadOnly = chkBudgetLock.Checked;

            // Runs when the control is disposed. Null-conditional calls are needed because each
            // child exists only if its tab was opened, and setting each one to null stops later
            // code from reaching a disposed instance.
            DisposeWith(() =>
                {
                    bindSrcProject.Clear();
                    bindSrcProject.Dispose();
                    _postnrLevelsView?.Dispose();
                    _postnrLevelsView = null;
                    _projectUsersView?.Dispose();
                    _projectUsersView = null;
                    _geoJsonMap?.Dispose();
                    _geoJsonMap = null;
                    _geminiConnectedProjectDetails?.Dispose();
                    _geminiConnectedProjectDetails = null;
                }
            );

            // These handlers are async, so they are attached through the OnAsync* extension
            // helpers and not with plain += subscriptions.
            grdvMetadataTenders.OnAsyncKeyDown(grdvMetadataTenders_KeyDownAsync);
            grdvMetadataTenders.OnAsyncValidateRow(grdvMetadataTenders_ValidateRowAsync);
            lookUpCustomerPerson.OnAsyncButtonClick(lookUpCustomerPerson_ButtonClickAsync);
            btnNextOfferNumber.OnAsyncClick(btnNextOfferNumber_ClickAsync);
            txtProjectNumber.Properties.OnAsyncValidating(txtProjectNumber_Properties_ValidatingAsync);
            // These two handlers are synchronous and use ordinary event subscriptions.
            lookUpCustome.ButtonClick += lookUpCustomer_ButtonClick;
            btnAdditionFolder.ButtonClick += BtnAdditionFolder_ButtonClick;
        }

        #endregion Public Constructors

        #region Private Properties
        /// <summary>
        /// The getter returns null when the binding source holds no Project. The setter also gives
        /// the vertical custom-field grid a one-element array with the project's DynamicProperties,
        /// so value must not be null.
        /// </summary>
        private Project Project
        {
            get => bindSrcProject.DataSource as Project;
            set
            {
                bindSrcProject.DataSource = value;
                gridCustomFields.DataSource = new[] { value.DynamicProperties };
            }
        }

        /// <summary>
        /// Exposes the worker lookup control through its interface so code outside this control can
        /// work with it.
        /// </summary>
        public ILookUpWorker LookUpWorker => lookUpWorker;

        /// <summary>
        /// Write-only setters: each just replaces the DataSource of the binding source behind a
        /// lookup.
        /// </summary>
        private List<Domain.Custom.ListItem> ProjectStatuses { set => bindSrcProjectStatus.DataSource = value; }

        private List<Domain.Custom.ListItem> MeasurementStatuses { set => bindSrcMeasurementStatus.DataSource = value; }

        private List<Domain.Custom.ListItem> MeasurementReportTemplates { set => bindSrcMeasureReportTemplate.DataSource = value; }

        /// <summary>
        /// The getter uses as, so it returns null when the source is not a
        /// List&lt;ProjectTender&gt;.
        /// </summary>
        private List<ProjectTender> ProjectTenders { get => bindSrcProjectTender.DataSource as List<ProjectTender>; set => bindSrcProjectTender.DataSource = value; }

        private List<BudgetIncomeSummary> BudgetIncomeSummaries { set => bindSrcBudgetIncomeSummary.DataSource = value; }

        /// <summary>
        /// The getter uses a direct cast, so a null source gives null but a source of another type
        /// throws.
        /// </summary>
        private BudgetSummary BudgetSummary { get => (BudgetSummary)bindSrcBudgetSummary.DataSource; set => bindSrcBudgetSummary.DataSource = value; }

        /// <summary>
        /// Goes straight to the currency lookup's DataSource with no binding source in between.
        /// </summary>
        private List<string> Currencies
        {
            set => lookUpCurrency.Properties.DataSource = value;
        }

        /// <summary>
        /// The dictionary's keys are the ContractType values offered by the contract type lookup.
        /// </summary>
        private Dictionary<ContractType, string> ContractTypes
        {
            set => bindSrcContractType.DataSource = value;
        }

        /// <summary>
        /// Puts a conflict count in brackets at the end of the tab caption. The regex first removes
        /// every optional space plus bracketed group, shortest match first, so the count never
        /// builds up. For example, "Details (3)" with value 5 becomes "Details (5)", and with value
        /// 0 it becomes "Details". Any bracketed text in the base caption is removed as well.
        /// </summary>
        private int SyncConflicts
        {
            set
            {
                var cleanedText = Regex.Replace(tabGeminiConnectedProjectDetails.Text, @" ?\(.*?\)", "");

                tabGeminiConnectedProjectDetails.Text = value > 0 ? $"{cleanedText} ({value})" : cleanedText;
            }
        }

        /// <summary>
        /// An empty value hides the layout row and leaves the text as it was. A non-empty value
        /// sets the text but does not make a hidden row visible again.
        /// </summary>
        private string SentBy
        {
            get => txtSentBy.Text;
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    layoutItemSentBy.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else
                {
                    txtSentBy.Text = value;
                }
            }
        }
        #endregion Private Properties

        #region Protected Methods

        /// <summary>
        /// The order matters: Project is only read after LoadDataAsync has finished, the lookup
        /// filters need Project.CustomerId, and the tab enabling needs the loaded boundary.
        /// </summary>
        protected override async Task ViewReadyAsync()
        {
            // Walks the pages from last to first, so every page is selected once and the control
            // ends on the first page (index 0).
            for (var tabPageIndex = xtraTabControl1.TabPages.Count - 1; tabPageIndex >= 0; tabPageIndex--)
            {
                xtraTabControl1.SelectedTabPageIndex = tabPageIndex;
            }

            //Data
            await WithProgressBarAsync(LoadDataAsync);

            // The same customer list gives both the customer source and the contact person source.
            ICustomerList customerList = _command.GetCustomerList();

            // The && binds tighter than ||. A customer shows if it is active and not named
            // "Slettet kontakt", or if it is the project's current customer, so a customer that is
            // now inactive still shows in the lookup.
            bindSrcCustomer.SetFilteredSource(customerList.BindingList,
                p => p.Name != "Slettet kontakt" && p.IsActive || p.Id == Project.CustomerId);
            // Only persons of the project's customer are shown. The "Slettet kontakt" first name
            // is hidden unless that person is the one the project already references.
            bindSrcCustomerContactPerson.SetFilteredSource(customerList.PersonBindingList,
                p => p.CustomerId == Project.CustomerId
                  && (p.Firstname != "Slettet kontakt" || p.Id == Project.CustomerContactPersonId));

            // Called only after data and filters are in place.
            RegisterEvents();

            // Each lookup list is built by an extension method called on an enum value.
            MeasurementStatuses = MeasurementStatus.Ongoing.ToMeasurementStatusList2();
            MeasurementReportTemplates = MeasurementReportFileTemplate.None.ToListItem();
            ProjectStatuses = ProjectStatus.Ongoing.ToProjectStatusList();

            // Awaited before the tab pages are enabled below.
            await EnableControlsAsync();

            // The area tab is enabled only when the loaded project has a non-empty
            // GeoJsonBoundary; Project? keeps a missing project from throwing and leaves the tab
            // disabled.
            tabProjectArea.PageEnabled = !string.IsNullOrEmpty(Project?.GeoJsonBoundary);
            // Enabled or disabled by the command's async connectivity check.
            tabGeminiConnectedProjectDetails.PageEnabled = await _command.IsGeminiConnectedAsync();

            // The next-project-number click handler is attached here at the end of setup, not in
            // the constructor like the offer-number button.
            btnNextProjectNumber.OnAsyncClick(btnNextProjectNumber_ClickAsync);
        }

        /// <summary>
        /// Only reruns LoadDataAsync under the progress bar; the filters, event registration and
        /// lookup lists set in ViewReadyAsync are not reapplied.
        /// </summary>
        public override Task ReloadAsync()
        {
            return WithProgressBarAsync(LoadDataAsync);
        }
        #endregion Protected Methods

        /// <summary>
        /// Builds a tab's child view the first time the tab is selected and adds it to that tab;
        /// the null checks keep each view a single instance. The postnr tab instead calls
        /// AddPostNrPlanViewAsync on every selection.
        /// </summary>
        async Task xtraTabControl1_SelectedAsync(object sender, DevExpress.XtraTab.TabPageEventArgs e)
        {
            if (e.Page == tabPostnrPlan)
            {
                await AddPostNrPlanViewAsync();
            }
            else if (e.Page == tabProjectUsers)
            {
                if (_projectUsersView == null)
                {
                    _projectUsersView = _command.GetProjectUsersView();
                    _projectUsersView.Dock = DockStyle.Fill;
                    _projectUsersView.RolesVisibility = true;
                    // Write access is awaited before the view is added, so it never appears
                    // editable to a user without rights.
                    _projectUsersView.ReadOnly = !await _command.HasUsersWriteAccessAsync();

                    tabProjectUsers.Controls.Add((Control)_projectUsersView);
                }
            }
            else if (e.Page == tabDocuments)
            {
                if (_documentsView == null)
                {
                    _documentsView = await _command.GetDocumentsViewAsync();
                    _documentsView.Dock = DockStyle.Left;
                    _documentsView.Width = 400;
                    // Read-only follows metadata write access, not the users write access used for
                    // the users view.
                    _documentsView.ReadOnly = !await _command.HasMetadataWriteAccessAsync();

                    tabDocuments.Controls.Add((Control)_documentsView);
                }
            }
            else if (e.Page == tabProjectArea)
            {
                if (_geoJsonMap == null)
                {
                    // Uses the project's boundary and the command's tile URI template; when built,
                    // the map fills the tab.
                    _geoJsonMap = new GeoJsonMap(Project.GeoJsonBoundary, _command.GetTileUriTemplate())
                    {
                        Dock = DockStyle.Fill
                    };
                    tabProjectArea.Controls.Add(_geoJsonMap);
                }
            }
            else if (e.Page == tabGeminiConnectedProjectDetails)
            {
                if (_geminiConnectedProjectDetails == null)
                {
                    _geminiConnectedProjectDetails = _command.GetGeminiConnectedProjectDetails();
                    _geminiConnectedProjectDetails.Dock = DockStyle.Fill;
                    // Each time the details view reports Loaded, the tab caption is updated with
                    // its current conflict count.
                    _geminiConnectedProjectDetails.Loaded += () => SyncConflicts = _geminiConnectedProjectDetails.SyncConflictCount;

                    tabGeminiConnectedProjectDetails.Controls.Add((Control)_geminiConnectedProjectDetails);
                }
            }
            else if (e.Page == tabContact)
            {
                if (_contactsView == null)
                {
                    // Gets the Project as it is at first selection.
                    _contactsView = _command.GetContactsView(Project);
                    // While the contacts view asks to prevent parent events, bindSrcProject raises
                    // no ListChanged, so its edits to the project do not trigger the auto-save
                    // handler.
                    _contactsView.PreventParentEvents +=
                        prevent => bindSrcProject.RaiseListChangedEvents = !prevent;
                    _contactsView.Dock = DockStyle.Fill;

                    tabContact.Controls.Add((Control)_contactsView);
                }
            }
        }

        /// <summary>
        /// Reacts only to ItemChanged, which is when a bound field of the project was edited, and
        /// saves the project each time.
        /// </summary>
        async Task bindSrcProject_ListChangedAsync(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                // The handler's own changes, such as setting CustomerContactPersonId, happen while
                // this switch is off, and it is turned back on only after the save.
                RaiseListChangedEvents(false);

                // Only a change of the customer itself triggers refiltering; other field edits go
                // straight to the save.
                if (Project.IsModified(c => c.CustomerId))
                {
                    // Unlike the filter in ViewReadyAsync, this one always excludes "Slettet
                    // kontakt", because no person of the new customer can already be selected.
                    bindSrcCustomerContactPerson.SetFilteredSource(
                        _command.GetCustomerList().PersonBindingList,
                        p => p.CustomerId == Project.CustomerId && p.Firstname != "Slettet kontakt");

                    // Attempt to select a contact person that is is the new filtered list.
                    // It assumes that the bindSrcProject will have it contact person to null if there is no contact person in the list.
                    Project.CustomerContactPersonId = bindSrcCustomerContactPerson.Count == 1
                        ? ((CustomerContactPerson)bindSrcCustomerContactPerson[0]).Id
                        : null;
                }

                // Saves the whole project after any refiltering, so the saved contact person
                // matches the new customer.
                await SaveProjectAsync(Project);

                RaiseListChangedEvents(true);
                // Passing false means values changed but not the schema; it makes the editors read
                // the project again so they show the contact person set above.
                bindSrcProject.ResetBindings(false);
            }
        }

        /// <summary>
        /// The next offer number comes from the command and is written straight into the bound
        /// Project.
        /// </summary>
        private async Task btnNextOfferNumber_ClickAsync(object sender, EventArgs e)
        {
            Project.OfferNumber = await _command.GetNextOfferNumberAsync();
        }
    }
}
