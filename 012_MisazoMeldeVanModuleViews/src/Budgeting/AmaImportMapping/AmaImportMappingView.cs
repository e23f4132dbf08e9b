/*
 * A WinForms control for keeping named templates that map spreadsheet headings onto import
 * properties. The upper grid lists the templates through bindSrcTemplate. The lower grid lists
 * SpreadsheetMapping rows through bindSrcMapping, grouped by IsOptional. Selecting a template
 * deserializes its Map into each row's Heading and IsIdentity. Row edits in either list go into
 * one observable, which re-serializes the rows into the current template's Map, saves it and
 * raises MappingChanged. All loading, saving, deleting and (de)serializing goes through the
 * injected IAmaImportMappingViewCommand, and list-change events are switched off whenever the code
 * itself rewrites the lists.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Models;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Shared.Extensions;
using Control = System.Windows.Forms.Control;

namespace Misazo.MeldeVan.Module.Views.Budgeting.AmaImportMapping
{
	[Localization("B85CD2A2-BE14-4301-8482-9A038C1BB892")]
	public class AmaImportMappingView : UserControlWithProgressBar, IAmaImportMappingView
	{
		private IAmaImportMappingViewCommand _command;

		/// <summary>
		/// Owns the binding sources and the bar manager created in InitializeComponent, so
		/// disposing it in Dispose releases them.
		/// </summary>
		private System.ComponentModel.IContainer? components = null;
		private DevExpress.XtraGrid.GridControl grdcMapping;
		/// <summary>
		/// Data source of the mapping grid; ViewReadyAsync and UpdateMappingAsync replace its
		/// DataSource with the list returned by the command.
		/// </summary>
		private System.Windows.Forms.BindingSource bindSrcMapping;
		private DevExpress.XtraGrid.Columns.GridColumn colLabel;
		private DevExpress.XtraGrid.Columns.GridColumn colHeading;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmbHeading;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		/// <summary>
		/// Data source of the template grid; its Current item is CurrentTemplate, and a change of
		/// Current reloads the mapping rows.
		/// </summary>
		private System.Windows.Forms.BindingSource bindSrcTemplate;
		private DevExpress.XtraGrid.Columns.GridColumn colTemplateName;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
		private DevExpress.XtraGrid.GridControl grdcTemplate;
		private DevExpress.XtraGrid.Columns.GridColumn colTemplateName1;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.Bar bar2;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem barButtonItem3;
		private DevExpress.XtraBars.BarButtonItem btnNew;
		private DevExpress.XtraBars.BarButtonItem btnSaveAs;
		private Misazo.MeldeVan.Controls.GridView grdvMapping;
		private Misazo.MeldeVan.Controls.GridView grdvTemplate;
		private DevExpress.XtraGrid.Columns.GridColumn colIsOptional;

		/// <summary>
		/// Raised after every list change on either binding source and at the end of
		/// UpdateMappingAsync.
		/// </summary>
		public event EventHandler? MappingChanged;
		/// <summary>
		/// Raised with the heading combo's item collection already cleared, so subscribers fill the
		/// drop-down afresh on each opening.
		/// </summary>
		public event EventHandler<ComboBoxItemCollection>? HeadingPopUp;

		/// <summary>
		/// Replaces the command; the handlers wired earlier read the field on each call, so they
		/// use the new one.
		/// </summary>
		public void WithCommand(IAmaImportMappingViewCommand command)
		{
			_command = command;
		}

		/// <summary>
		/// Returns null while DataSource is still the design-time type set in InitializeComponent,
		/// because a Type is not an enumerable of templates.
		/// </summary>
		private IEnumerable<BudgetSpreadsheetMapping>? Templates
		{
			get => bindSrcTemplate.DataSource as IEnumerable<BudgetSpreadsheetMapping>;
			set => bindSrcTemplate.DataSource = value;
		}

		public BudgetSpreadsheetMapping? CurrentTemplate => bindSrcTemplate.Current as BudgetSpreadsheetMapping;

		public IEnumerable<SpreadsheetMapping>? Mappings
		{
			get => bindSrcMapping.DataSource as IEnumerable<SpreadsheetMapping>;
			private set => bindSrcMapping.DataSource = value;
		}

		public AmaImportMappingView(IAmaImportMappingViewCommand command)
		{
			_command = command;
			InitializeComponent();
			grdcTemplate.OnAsyncProcessGridKey(grdcTemplate_ProcessGridKeyAsync);
			btnNew.OnAsyncItemClick(btnNew_ItemClickAsync, autoEnable: true);
		}

        /// <summary>
        /// Data is loaded before the change subscription exists, so the initial DataSource
        /// assignments never trigger a save.
        /// </summary>
        protected override async Task ViewReadyAsync()
        {
            await base.WithProgressBarAsync(async () =>
            {
                Templates = await _command.GetTemplatesAsync();
                Mappings = await _command.GetMappingsAsync();
            });

            cmbHeading.QueryPopUp += (s, _) =>
            {
                // With no subscriber the previous items stay in place, because clearing happens
                // only inside this branch.
                if (s is ComboBoxEdit cb && HeadingPopUp != null)
                {
                    cb.Properties.Items.Clear();
                    HeadingPopUp.Invoke(cb, cb.Properties.Items);
                }
            };

            var templateChanges = Observable.FromEventPattern<ListChangedEventHandler, ListChangedEventArgs>(
                h => bindSrcTemplate.ListChanged += h,
                h => bindSrcTemplate.ListChanged -= h);
            var mappingChanges = Observable.FromEventPattern<ListChangedEventHandler, ListChangedEventArgs>(
                h => bindSrcMapping.ListChanged += h,
                h => bindSrcMapping.ListChanged -= h);

            templateChanges.Merge(mappingChanges).SubscribeTask(async c =>
            {
                // Only a field edit on an existing row (ItemChanged) persists the template;
                // resets, additions and deletions only raise MappingChanged.
                if (c.EventArgs.ListChangedType == ListChangedType.ItemChanged)
                {
                    // Events are off so that any change notification caused by writing Map or by
                    // saving is not fed back into this handler; finally turns them on again even
                    // if the save throws.
                    RaiseListChangedEvents(false);
                    try
                    {
                        // Templates with an empty name are never saved from here.
                        if (!string.IsNullOrEmpty(CurrentTemplate?.TemplateName))
                        {
                            CurrentTemplate.Map = GetMap();
                            await _command.SaveTemplateAsync(CurrentTemplate);
                        }
                    }
                    finally
                    {
                        RaiseListChangedEvents(true);
                    }
                }
                MappingChanged?.Invoke(this, EventArgs.Empty);
            })
            .DisposeWhen(this);

            // A handle of -1 is the first group row, so the first group is expanded and its first
            // data row focused.
            grdvMapping.ExpandGroupRow(-1);
            grdvMapping.FocusedRowHandle = 0;

            // Registered after the initial load, so only later selection changes reload the
            // mapping rows.
            bindSrcTemplate.OnAsyncCurrentChanged(bindSrcTemplate_CurrentChangedAsync);
            await UpdateMappingAsync();
        }

        private Task bindSrcTemplate_CurrentChangedAsync(object? sender, EventArgs e)
        {
            return UpdateMappingAsync();
        }

        /// <summary>
        /// CellValueChanging fires before the editor commits, so the heading is copied into the row
        /// at once and the grid is refreshed. Other columns are only refreshed.
        /// </summary>
        private void GrdvMappingCellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            GridView view = (GridView)sender;
            var spcm = (SpreadsheetMapping)view.GetRow(e.RowHandle);
            if (e.Column == colHeading)
            {
                spcm.Heading = e.Value as string;
            }
            view.RefreshData();
        }

        private void GrdvMappingCustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridView view = (GridView)sender;
            // Every row in a group shares the grouped IsOptional value, so the group's first data
            // row decides between the Optional and Mandatory captions.
            if (e.Info is GridGroupRowInfo info && Equals(info.Column, colIsOptional))
            {
                var spcm = (SpreadsheetMapping)view.GetRow(view.GetDataRowHandleByGroupRowHandle(e.RowHandle));
                info.GroupText = spcm.IsOptional
                    ? Resources.Optional
                    : Resources.Mandatory;
            }
        }

        private async Task grdcTemplate_ProcessGridKeyAsync(object? sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Negative handles are group rows or no focus, and those are ignored.
                if (grdvTemplate.FocusedRowHandle >= 0)
                {
                    var template = (BudgetSpreadsheetMapping)grdvTemplate.GetRow(grdvTemplate.FocusedRowHandle);
                    RaiseListChangedEvents(false);
                    try
                    {
                        await _command.DeleteTemplateAsync(template);
                    }
                    finally
                    {
                        RaiseListChangedEvents(true);
                    }
                    // The row leaves the grid only after the delete call returns; if it throws,
                    // the template stays listed.
                    grdvTemplate.DeleteSelectedRows();
                    e.Handled = true;
                    // When the last template is gone, every row loses its heading and identity
                    // flag, because no template remains to supply them.
                    if (!Templates.Any())
                    {
                        foreach (var spcm in Mappings)
                        {
                            spcm.Heading = null;
                            spcm.IsIdentity = false;
                        }
                    }
                    grdvTemplate.RefreshData();
                    grdvMapping.RefreshData();
                }
            }
        }

        /// <summary>
        /// The new template starts from the serialized default template and is saved before it is
        /// added to the list. Focusing it by Id changes Current, which loads its map through
        /// UpdateMappingAsync.
        /// </summary>
        private async Task btnNew_ItemClickAsync(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using var dlg = new InputDialog();
            dlg.Caption = Resources.AddNewTemplate;
            dlg.Label = Resources.EnterTemplateName;
            dlg.InputValue = Resources.Unspecified;
            if (dlg.Show() == DialogResult.OK)
            {
                var template = new BudgetSpreadsheetMapping
                {
                    TemplateName = dlg.InputValue.Trim(),
                    Map = _command.SerializeTemplate(_command.GetDefaultTemplate())
                };
                await _command.SaveTemplateAsync(template);
                bindSrcTemplate.Add(template);
                grdvTemplate.RefreshData();
                SelectTemplate(template.Id);
                // Only for the first template are the groups expanded and the focus reset again,
                // matching the view's initial state.
                if (Templates.Count() == 1)
                {
                    grdvMapping.ExpandGroupRow(-1);
                    grdvMapping.FocusedRowHandle = 0;
                }
            }
        }

        /// <summary>
        /// Example: rows A with heading "Col1", and B with no heading and IsIdentity set, give
        /// Mapping {A: "Col1"} and Identities [B]. A repeated PropertyName makes ToDictionary
        /// throw.
        /// </summary>
        private string GetMap()
        {
            BudgetTemplate template = new()
            {
                Mapping = Mappings.Where(c => !string.IsNullOrEmpty(c.Heading)).ToDictionary(c => c.PropertyName, c => c.Heading!),
                Identities = Mappings.Where(c => c.IsIdentity).Select(c => c.PropertyName).ToList()
            };
            return _command.SerializeTemplate(template);
        }

        private void SelectTemplate(Guid id)
        {
            grdvTemplate.FocusedRowHandle = grdvTemplate.LocateByValue(nameof(BudgetSpreadsheetMapping.Id), id);
        }

        /// <summary>
        /// Events stay off during the rewrite, so the per-row assignments cause no saves.
        /// Afterwards the grid is refreshed once and MappingChanged is raised once.
        /// </summary>
        private async Task UpdateMappingAsync()
        {
            RaiseListChangedEvents(false);
            if (CurrentTemplate != null)
            {
                var template = _command.DeserializeTemplate(CurrentTemplate.Map);
                foreach (var item in Mappings)
                {
                    // A property missing from the map gets a null heading, because TryGetValue
                    // yields the default.
                    template.Mapping.TryGetValue(item.PropertyName, out string? heading);
                    item.Heading = heading;
                    item.IsIdentity = template.Identities.Contains(item.PropertyName);
                }
            }
            else
            {
                // With no template selected, fresh rows are fetched from the command and no
                // headings are applied.
                Mappings = await _command.GetMappingsAsync();
            }
            RaiseListChangedEvents(true);
            grdvMapping.RefreshData();
            MappingChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Both sources are always toggled together, because the merged subscription listens to
        /// both.
        /// </summary>
        private void RaiseListChangedEvents(bool raise)
        {
            bindSrcTemplate.RaiseListChangedEvents = raise;
            bindSrcMapping.RaiseListChangedEvents = raise;
        }

        /// <summary>
        /// Moves the mapping source to index, writes the heading to that row, then restores the
        /// earlier position. Rows are addressed by list position, not by grid handle.
        /// </summary>
        public void SetHeading(int index, string? heading)
        {
            int i = bindSrcMapping.Position;
            bindSrcMapping.Position = index;
            var item = (SpreadsheetMapping?)bindSrcMapping.Current;
            if (item != null)
            {
                item.Heading = heading;
            }
            bindSrcMapping.Position = i;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: a vertical split with the template grid above and the
        /// mapping grid below. The mapping grid is grouped and sorted ascending on IsOptional, so
        /// the false (mandatory) group comes first. Only btnNew is linked onto the bar.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(AmaImportMappingView));
            splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            grdcTemplate = new DevExpress.XtraGrid.GridControl();
            bindSrcTemplate = new System.Windows.Forms.BindingSource(components);
            grdvTemplate = new Misazo.MeldeVan.Controls.GridView();
            colTemplateName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            grdcMapping = new DevExpress.XtraGrid.GridControl();
            bindSrcMapping = new System.Windows.Forms.BindingSource(components);
            grdvMapping = new Misazo.MeldeVan.Controls.GridView();
            colLabel = new DevExpress.XtraGrid.Columns.GridColumn();
            colHeading = new DevExpress.XtraGrid.Columns.GridColumn();
            cmbHeading = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            colIsOptional = new DevExpress.XtraGrid.Columns.GridColumn();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar2 = new DevExpress.XtraBars.Bar();
            btnNew = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            btnSaveAs = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            colTemplateName = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl2.Panel1).BeginInit();
            splitContainerControl2.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl2.Panel2).BeginInit();
            splitContainerControl2.Panel2.SuspendLayout();
            splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdcTemplate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcTemplate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grdvTemplate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl2).BeginInit();
            groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdcMapping).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcMapping).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grdvMapping).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbHeading).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
            SuspendLayout();
            // 
            // splitContainerControl2
            // 
            resources.ApplyResources(splitContainerControl2, "splitContainerControl2");
            splitContainerControl2.Horizontal = false;
            splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            splitContainerControl2.Panel1.Controls.Add(grdcTemplate);
            resources.ApplyResources(splitContainerControl2.Panel1, "splitContainerControl2.Panel1");
            // 
            // splitContainerControl2.Panel2
            // 
            splitContainerControl2.Panel2.Controls.Add(groupControl2);
            resources.ApplyResources(splitContainerControl2.Panel2, "splitContainerControl2.Panel2");
            splitContainerControl2.SplitterPosition = 266;
            // 
            // grdcTemplate
            // 
            grdcTemplate.DataSource = bindSrcTemplate;
            resources.ApplyResources(grdcTemplate, "grdcTemplate");
            grdcTemplate.MainView = grdvTemplate;
            grdcTemplate.Name = "grdcTemplate";
            grdcTemplate.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdvTemplate });
            // 
            // bindSrcTemplate
            // 
            bindSrcTemplate.DataSource = typeof(BudgetSpreadsheetMapping);
            // 
            // grdvTemplate
            // 
            grdvTemplate.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colTemplateName1 });
            grdvTemplate.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            grdvTemplate.GridControl = grdcTemplate;
            grdvTemplate.Name = "grdvTemplate";
            grdvTemplate.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            grdvTemplate.OptionsCustomization.AllowFilter = false;
            grdvTemplate.OptionsCustomization.AllowGroup = false;
            grdvTemplate.OptionsCustomization.AllowSort = false;
            grdvTemplate.OptionsMenu.EnableColumnMenu = false;
            grdvTemplate.OptionsSelection.EnableAppearanceFocusedCell = false;
            grdvTemplate.OptionsSelection.EnableAppearanceHideSelection = false;
            grdvTemplate.OptionsSelection.UseIndicatorForSelection = false;
            grdvTemplate.OptionsView.ShowColumnHeaders = false;
            grdvTemplate.OptionsView.ShowDetailButtons = false;
            grdvTemplate.OptionsView.ShowGroupPanel = false;
            grdvTemplate.OptionsView.ShowIndicator = false;
            // 
            // colTemplateName1
            // 
            colTemplateName1.FieldName = "TemplateName";
            colTemplateName1.Name = "colTemplateName1";
            resources.ApplyResources(colTemplateName1, "colTemplateName1");
            // 
            // groupControl2
            // 
            groupControl2.Controls.Add(grdcMapping);
            resources.ApplyResources(groupControl2, "groupControl2");
            groupControl2.Name = "groupControl2";
            // 
            // grdcMapping
            // 
            grdcMapping.DataSource = bindSrcMapping;
            resources.ApplyResources(grdcMapping, "grdcMapping");
            grdcMapping.MainView = grdvMapping;
            grdcMapping.Name = "grdcMapping";
            grdcMapping.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { cmbHeading });
            grdcMapping.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdvMapping });
            // 
            // bindSrcMapping
            // 
            bindSrcMapping.DataSource = typeof(SpreadsheetMapping);
            // 
            // grdvMapping
            // 
            grdvMapping.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colLabel, colHeading, colIsOptional });
            grdvMapping.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            grdvMapping.GridControl = grdcMapping;
            grdvMapping.GroupCount = 1;
            grdvMapping.Name = "grdvMapping";
            grdvMapping.OptionsCustomization.AllowFilter = false;
            grdvMapping.OptionsCustomization.AllowGroup = false;
            grdvMapping.OptionsCustomization.AllowSort = false;
            grdvMapping.OptionsSelection.EnableAppearanceFocusedCell = false;
            grdvMapping.OptionsSelection.EnableAppearanceFocusedRow = false;
            grdvMapping.OptionsSelection.EnableAppearanceHideSelection = false;
            grdvMapping.OptionsView.ShowDetailButtons = false;
            grdvMapping.OptionsView.ShowGroupPanel = false;
            grdvMapping.OptionsView.ShowIndicator = false;
            grdvMapping.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colIsOptional, DevExpress.Data.ColumnSortOrder.Ascending) });
            grdvMapping.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(GrdvMappingCustomDrawGroupRow);
            grdvMapping.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(GrdvMappingCellValueChanging);
            grdvMapping.OptionsMenu.EnableColumnMenu = false;
            // 
            // colLabel
            // 
            resources.ApplyResources(colLabel, "colLabel");
            colLabel.FieldName = "Label";
            colLabel.Name = "colLabel";
            colLabel.OptionsColumn.AllowEdit = false;
            colLabel.OptionsColumn.AllowFocus = false;
            colLabel.OptionsColumn.ReadOnly = true;
            // 
            // colHeading
            // 
            resources.ApplyResources(colHeading, "colHeading");
            colHeading.ColumnEdit = cmbHeading;
            colHeading.FieldName = "Heading";
            colHeading.Name = "colHeading";
            // 
            // cmbHeading
            // 
            resources.ApplyResources(cmbHeading, "cmbHeading");
            cmbHeading.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("cmbHeading.Buttons")) });
            cmbHeading.DropDownRows = 8;
            cmbHeading.Name = "cmbHeading";
            cmbHeading.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // colIsOptional
            // 
            resources.ApplyResources(colIsOptional, "colIsOptional");
            colIsOptional.FieldName = "IsOptional";
            colIsOptional.Name = "colIsOptional";
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar2 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { btnNew, btnSaveAs, barButtonItem3 });
            barManager1.MainMenu = bar2;
            barManager1.MaxItemId = 3;
            // 
            // bar2
            // 
            bar2.BarName = "Main menu";
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnNew) });
            bar2.OptionsBar.AllowQuickCustomization = false;
            bar2.OptionsBar.DrawDragBorder = false;
            bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(bar2, "bar2");
            // 
            // btnNew
            // 
            resources.ApplyResources(btnNew, "btnNew");
            btnNew.Id = 0;
            btnNew.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnNew.ImageOptions.Image");
            btnNew.Name = "btnNew";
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
            // btnSaveAs
            // 
            resources.ApplyResources(btnSaveAs, "btnSaveAs");
            btnSaveAs.Id = 1;
            btnSaveAs.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnSaveAs.ImageOptions.Image");
            btnSaveAs.Name = "btnSaveAs";
            // 
            // barButtonItem3
            // 
            resources.ApplyResources(barButtonItem3, "barButtonItem3");
            barButtonItem3.Id = 2;
            barButtonItem3.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("barButtonItem3.ImageOptions.Image");
            barButtonItem3.Name = "barButtonItem3";
            // 
            // colTemplateName
            // 
            colTemplateName.FieldName = "TemplateName";
            colTemplateName.Name = "colTemplateName";
            resources.ApplyResources(colTemplateName, "colTemplateName");
            // 
            // AmaImportMappingView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(splitContainerControl2);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "AmaImportMappingView";
            ((System.ComponentModel.ISupportInitialize)splitContainerControl2.Panel1).EndInit();
            splitContainerControl2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl2.Panel2).EndInit();
            splitContainerControl2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl2).EndInit();
            splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdcTemplate).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcTemplate).EndInit();
            ((System.ComponentModel.ISupportInitialize)grdvTemplate).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl2).EndInit();
            groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdcMapping).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcMapping).EndInit();
            ((System.ComponentModel.ISupportInitialize)grdvMapping).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbHeading).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
