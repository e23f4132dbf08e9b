/*
 * Shows document templates in a grid, edits the focused one through the fields on the right, and
 * hands every load, save, create and delete to the command object. The binding source holding the
 * templates is the shared state: the grid, the name, module and export fields and the list-changed
 * handler all work from its current item. Once the view is ready, each edit to the current item
 * raises ItemChanged, which saves it. Around command calls that may change a template,
 * list-changed events are switched off, so those changes do not raise ItemChanged and start
 * another save. The report designer writes its layout back through a save handler that blanks the
 * data connection first.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using GridView = Misazo.MeldeVan.Controls.GridView;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Properties;
using System.Reactive.Subjects;
using Misazo.MeldeVan.Shared.Extensions;
using DevExpress.DataAccess.Sql;

namespace Misazo.MeldeVan.Module.Views.Settings.DocumentTemplates;

using Binding = System.Windows.Forms.Binding;

[Localization("ab6e1a26-01e3-4d34-b856-4d7a39ea73d2")]
public class DocumentTemplatesView : UserControlWithProgressBar, IDocumentTemplatesView, IViewWithCommand<IDocumentTemplatesViewCommand>
{
    /// <summary>
    /// Set by the constructor and replaceable through WithCommand; every data operation of the view
    /// goes through it.
    /// </summary>
    private IDocumentTemplatesViewCommand _command;

    private IContainer components;
    private LabelControl labelTitle;
    private BarManager barManager1;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private Bar bar1;
    private StandaloneBarDockControl standaloneBarDockControl1;
    private SplitContainerControl splitContainerControl1;
    private GridControl grdcDocumentTemplate;
    private GridView grdvDocumentTemplate;
    private LayoutControl layoutControl1;
    private LayoutControlGroup layoutControlGroup1;
    private BindingSource bindSrcDocumentTemplate;
    private GridColumn colName;
    private GridColumn colModule;
    private LookUpEdit editModule;
    private TextEdit editName;
    private LayoutControlItem layoutControlItem1;
    private LayoutControlItem layoutControlItem2;
    private BindingSource bindSrcModule;
    private BarButtonItem btnCopy;
    private SimpleButton btnDesign;
    private LayoutControlItem layoutControlItem4;
    private BindingSource bindSrcProject;
    private EmptySpaceItem emptySpaceItem2;
    private LayoutControlGroup layoutControlGroup2;
    private EmptySpaceItem emptySpaceItem1;
    private BindingSource bindSrcUser;
    private BarSubItem barSubItem1;
    private BarButtonItem btnCreateXtraReport;
    private BarButtonItem btnAddExistingReport;
    private GridColumn colFormat;
    private BarButtonItem btnDemoXtraReport;
    private LookUpEdit editExportAs;
    private LayoutControlItem layoutControlItem3;
    private BindingSource bindSrcFormat;

    public DocumentTemplatesView(IDocumentTemplatesViewCommand command)
    {
        _command = command;
        InitializeComponent();
        // Both lookups get their items from the enum through ToListItem, with Text shown and Value
        // bound to the template property.
        bindSrcModule.DataSource = AppModule.None.ToListItem();
        bindSrcFormat.DataSource = ReportOutputFormat.Pdf.ToListItem();

        grdvDocumentTemplate.OnAsyncKeyUp(grdvDocumentTemplate_KeyUpAsync);
        btnCreateXtraReport.OnAsyncItemClick(btnCreateXtraReport_ItemClickAsync, true);
        btnAddExistingReport.OnAsyncItemClick(btnAddExistingReport_ItemClickAsync, true);
        btnDemoXtraReport.OnAsyncItemClick(btnDemoXtraReport_ItemClickAsync, true);
        btnDesign.OnAsyncClick(btnDesign_ClickAsync);
        btnCopy.OnAsyncItemClick(btnCopy_ItemClickAsync);
    }

    public void WithCommand(IDocumentTemplatesViewCommand command)
    {
        _command = command;
    }

    /// <summary>
    /// The list-changed handler is attached only after the command's ready step, so whatever that
    /// step puts into the binding source does not reach the save logic.
    /// </summary>
    protected override async Task ViewReadyAsync()
    {
        await WithProgressBarAsync(_command.ViewReadyAsync);

        bindSrcDocumentTemplate.OnAsyncListChanged(BindSrcDocumentTemplateListChangedAsync);

        grdvDocumentTemplate.FocusedRowObjectChanged += (_, _) =>
        {
            // Refreshes the bound editors so they show the newly focused template. The false
            // argument keeps the binding metadata and only re-reads the values.
            bindSrcDocumentTemplate.ResetBindings(false);
        };
        EnableControls();
    }

    /// <summary>
    /// A new item becomes the current one, so the editors show it. A changed item is saved with
    /// events suppressed. Every change type, including removals and resets, updates the enabled
    /// state.
    /// </summary>
    private async Task BindSrcDocumentTemplateListChangedAsync(object sender, ListChangedEventArgs e)
    {
        switch (e.ListChangedType)
        {
            case ListChangedType.ItemAdded:
                ((BindingSource)sender).Position = e.NewIndex;
                break;
            case ListChangedType.ItemChanged:
                RaiseListChangedEvents(false);
                try
                {
                    await _command.SaveAsync(CurrentTemplate);
                }
                finally
                {
                    RaiseListChangedEvents(true);
                }
                break;
        }
        EnableControls();
    }

    private void grdvDocumentTemplate_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        EnableControls();
    }
    /// <summary>
    /// The foreach reads SelectedTemplates once, so removing items from the binding source inside
    /// the loop does not change the list being walked. Each template is deleted through the command
    /// before it leaves the grid.
    /// </summary>
    private async Task grdvDocumentTemplate_KeyUpAsync(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
        {
            if (SelectedTemplates.Count == 0) return;

            if (ShowYesNoWarning(Resources.DeleteSelectedTemplates))
            {
                RaiseListChangedEvents(false);
                ShowProgressBar();
                try
                {
                    foreach (var template in SelectedTemplates)
                    {
                        await _command.DeleteAsync(template);
                        bindSrcDocumentTemplate.Remove(template);
                    }
                    HideProgressBar();
                }
                finally
                {
                    RaiseListChangedEvents(true);
                }
                grdvDocumentTemplate.ClearSelection();
                grdvDocumentTemplate.RefreshData();
            }
        }
    }
    /// <summary>
    /// The template is loaded through the command before its fields are copied, with events off so
    /// the load does not count as an edit. The copy gets a new version-7 Guid and a name built by
    /// GetUniqueCopyName.
    /// </summary>
    private async Task btnCopy_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        if (CurrentTemplate != null)
        {
            RaiseListChangedEvents(false);
            await _command.LoadTemplateAsync(CurrentTemplate);
            RaiseListChangedEvents(true);
            var template = new DocumentTemplate
            {
                Id = Guid.CreateVersion7(),
                Name = GetUniqueCopyName(CurrentTemplate.Name),
                Module = CurrentTemplate.Module,
                OutputFormat = CurrentTemplate.OutputFormat,
                Document = CurrentTemplate.Document
            };
            await _command.SaveAsync(template);
            AddTemplate(template);
        }
    }

    /// <summary>
    /// The template is loaded the same way as for a copy, then the designer opens modally on it.
    /// </summary>
    private async Task btnDesign_ClickAsync(object sender, EventArgs e)
    {
        if (CurrentTemplate != null)
        {
            RaiseListChangedEvents(false);
            await _command.LoadTemplateAsync(CurrentTemplate);
            RaiseListChangedEvents(true);
            ShowXtraReportDesigner(CurrentTemplate);
        }
    }
    
    /// <summary>
    /// Cancelling keeps focus in the name editor, so an empty or whitespace name is never written
    /// back to the template.
    /// </summary>
    private void editName_Validating(object sender, CancelEventArgs e)
    {
        var name = (editName.EditValue as string);
        e.Cancel = string.IsNullOrWhiteSpace(name);
    }

    public List<DocumentTemplate> Templates
    {
        get => bindSrcDocumentTemplate.DataSource as List<DocumentTemplate>;
        set => bindSrcDocumentTemplate.DataSource = value;
    }
    public DocumentTemplate CurrentTemplate => bindSrcDocumentTemplate.Current as DocumentTemplate;
    /// <summary>
    /// If no rows are selected, it falls back to the focused row, so Delete still acts on the
    /// visible current template.
    /// </summary>
    private List<DocumentTemplate> SelectedTemplates
    {
        get
        {
            var result = ((GridView)grdcDocumentTemplate.FocusedView).GetSelectedRows<DocumentTemplate>();
            if (result.Count == 0 && CurrentTemplate != null)
            {
                result.Add(CurrentTemplate);
            }
            return result;
        }
    }

    /// <summary>
    /// The false flag here and the true flag in the demo handler are the only difference between
    /// the two create paths.
    /// </summary>
    private async Task btnCreateXtraReport_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        var name = GetUniqueName(Resources.Report);
        var template = await _command.CreateXtraReportAsync(name, false);
        AddTemplate(template);
    }

    private async Task btnAddExistingReport_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        using var dlg = new OpenFileDialog();
        dlg.Filter = FileFilters.Report;
        dlg.Multiselect = false;
        if (dlg.ShowDialog() == DialogResult.OK)
        {
            // The base name is the chosen file's name without its extension. For example,
            // C:\r\Invoice.repx gives Invoice, or Invoice (1) if that name is taken.
            var name = GetUniqueName(Path.GetFileNameWithoutExtension(dlg.FileName));
            var template = await _command.CreateFromFileAsync(name, dlg.FileName);
            AddTemplate(template);
        }
    }

    private async Task btnDemoXtraReport_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        var name = GetUniqueName($"{Resources.Demo} {Resources.Report}");
        var template = await _command.CreateXtraReportAsync(name, true);
        AddTemplate(template);
    }

    private void EnableControls()
    {
        // With no current template, the editor panel and Copy are disabled, so the edit and design
        // handlers only run when a template is current.
        layoutControl1.Enabled = CurrentTemplate != null;
        btnCopy.Enabled = CurrentTemplate != null;
    }

    private void RaiseListChangedEvents(bool raise)
    {
        bindSrcDocumentTemplate.RaiseListChangedEvents = raise;
    }

    /// <summary>
    /// Each pass strips any earlier copy suffix and adds a higher number. Comparison is exact and
    /// case-sensitive. Writing Resources.Copy as C: copying Invoice while Invoice exists gives
    /// Invoice C(1); if that exists too, the suffix is replaced, giving Invoice C(2).
    /// </summary>
    private string GetUniqueCopyName(string name)
    {
        var n = 1;
        while (!Templates.All(c => c.Name != name))
        {
            var pattern = $@" ?{Resources.Copy}\(.*?\)";
            name = $"{Regex.Replace(name, pattern, string.Empty)} {Resources.Copy}({n++})";
        }
        return name;
    }

    /// <summary>
    /// Case-insensitive, unlike GetUniqueCopyName. With Report and report (1) present, Report
    /// becomes Report (2): count rises to 1, then 2, and each candidate is built from the original
    /// name.
    /// </summary>
    private string GetUniqueName(string name)
    {
        var result = name;
        var count = 0;
        while (Templates.Any(c => string.Equals(c.Name, result, StringComparison.InvariantCultureIgnoreCase)))
        {
            count++;
            result = $"{name} ({count})";
        }
        return result;
    }

    private void AddTemplate(DocumentTemplate template)
    {
        // Add raises ItemAdded, which moves Position to the new row. Selection is then reduced to
        // that row, so a following Delete affects only it.
        bindSrcDocumentTemplate.Add(template);
        grdvDocumentTemplate.ClearSelection();
        grdvDocumentTemplate.SelectRow(grdvDocumentTemplate.FocusedRowHandle);
        grdvDocumentTemplate.Focus();
    }

    private void ShowXtraReportDesigner(DocumentTemplate template)
    {
        using var ms = new MemoryStream(template.Document);
        var report = DevExpress.XtraReports.UI.XtraReport.FromStream(ms, true);

        // Synchronize parameters of the report with the report parameters defined by MeldeVan.
        // This is done in case a new parameter is defined by MeldeVan or a parameter is
        // deleted. It also needed to save the design of a new added XtraReport (which has
        // no parameters defined).
        report.SyncParameters(new ReportParameters().GetXtraReportParameters());

        // Saved layouts carry empty connection parameters, so the command supplies real ones
        // whenever the designer opens the connection.
        if (report.DataSource is SqlDataSource sqlDataSource)
        {
            sqlDataSource.ConfigureDataConnection += (_, eventArgs) =>
            {
                eventArgs.ConnectionParameters = _command.GetConnectionParameters();
            };
        }

        using var designTool = new ReportDesignTool(report);
        designTool.Report.DrawGrid = false;
        designTool.DesignForm.DesignMdiController.SqlWizardSettings.EnableCustomSql = true;
        designTool.DesignForm.SetWindowVisibility(DesignDockPanelType.FieldList | DesignDockPanelType.PropertyGrid, false);
        // The save handler is attached to each design panel as it loads.
        designTool.DesignForm.DesignMdiController.DesignPanelLoaded += (s, _) =>
        {
            var panel = (XRDesignPanel)s;
            panel.AddCommandHandler(new SaveCommandHandler(async () =>
            {
                await using var ms2 = new MemoryStream();
                report.SaveLayoutToXml(ms2);
                // The layout is reloaded into a second report, so the connection is blanked on
                // that copy and the open report keeps its live connection.
                var report2 = DevExpress.XtraReports.UI.XtraReport.FromStream(ms2, true);
                if (report2.DataSource is SqlDataSource dataSource2)
                {
                    // clear connection string to prevent password leakage
                    dataSource2.ConnectionParameters = new DevExpress.DataAccess.ConnectionParameters.MsSqlConnectionParameters();
                    dataSource2.ClearRows();
                }

                // The stored bytes come from this second serialization, not from the report being
                // edited.
                await using var ms3 = new MemoryStream();
                report2.SaveLayoutToXml(ms3);
                RaiseListChangedEvents(false);
                try
                {
                    template.Document = ms3.ToArray();
                    await _command.SaveAsync(template);
                }
                finally
                {
                    RaiseListChangedEvents(true);
                }
                // Marking the panel saved tells the designer the layout has no pending changes.
                panel.ReportState = ReportState.Saved;
            }));
        };

        designTool.ShowDesignerDialog();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(DocumentTemplatesView));
        splitContainerControl1 = new SplitContainerControl();
        grdcDocumentTemplate = new GridControl();
        bindSrcDocumentTemplate = new BindingSource(components);
        grdvDocumentTemplate = new GridView();
        colName = new GridColumn();
        colFormat = new GridColumn();
        colModule = new GridColumn();
        barManager1 = new BarManager(components);
        bar1 = new Bar();
        barSubItem1 = new BarSubItem();
        btnCreateXtraReport = new BarButtonItem();
        btnAddExistingReport = new BarButtonItem();
        btnDemoXtraReport = new BarButtonItem();
        btnCopy = new BarButtonItem();
        barDockControlTop = new BarDockControl();
        barDockControlBottom = new BarDockControl();
        barDockControlLeft = new BarDockControl();
        barDockControlRight = new BarDockControl();
        standaloneBarDockControl1 = new StandaloneBarDockControl();
        layoutControl1 = new LayoutControl();
        editExportAs = new LookUpEdit();
        bindSrcFormat = new BindingSource(components);
        editModule = new LookUpEdit();
        bindSrcModule = new BindingSource(components);
        editName = new TextEdit();
        btnDesign = new SimpleButton();
        layoutControlGroup1 = new LayoutControlGroup();
        layoutControlItem1 = new LayoutControlItem();
        layoutControlItem2 = new LayoutControlItem();
        layoutControlItem4 = new LayoutControlItem();
        emptySpaceItem2 = new EmptySpaceItem();
        layoutControlItem3 = new LayoutControlItem();
        bindSrcUser = new BindingSource(components);
        bindSrcProject = new BindingSource(components);
        labelTitle = new LabelControl();
        layoutControlGroup2 = new LayoutControlGroup();
        emptySpaceItem1 = new EmptySpaceItem();
        ((ISupportInitialize)splitContainerControl1).BeginInit();
        ((ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
        splitContainerControl1.Panel1.SuspendLayout();
        ((ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
        splitContainerControl1.Panel2.SuspendLayout();
        splitContainerControl1.SuspendLayout();
        ((ISupportInitialize)grdcDocumentTemplate).BeginInit();
        ((ISupportInitialize)bindSrcDocumentTemplate).BeginInit();
        ((ISupportInitialize)grdvDocumentTemplate).BeginInit();
        ((ISupportInitialize)barManager1).BeginInit();
        ((ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((ISupportInitialize)editExportAs.Properties).BeginInit();
        ((ISupportInitialize)bindSrcFormat).BeginInit();
        ((ISupportInitialize)editModule.Properties).BeginInit();
        ((ISupportInitialize)bindSrcModule).BeginInit();
        ((ISupportInitialize)editName.Properties).BeginInit();
        ((ISupportInitialize)layoutControlGroup1).BeginInit();
        ((ISupportInitialize)layoutControlItem1).BeginInit();
        ((ISupportInitialize)layoutControlItem2).BeginInit();
        ((ISupportInitialize)layoutControlItem4).BeginInit();
        ((ISupportInitialize)emptySpaceItem2).BeginInit();
        ((ISupportInitialize)layoutControlItem3).BeginInit();
        ((ISupportInitialize)bindSrcUser).BeginInit();
        ((ISupportInitialize)bindSrcProject).BeginInit();
        ((ISupportInitialize)layoutControlGroup2).BeginInit();
        ((ISupportInitialize)emptySpaceItem1).BeginInit();
        SuspendLayout();
        // 
        // splitContainerControl1
        // 
        resources.ApplyResources(splitContainerControl1, "splitContainerControl1");
        splitContainerControl1.Name = "splitContainerControl1";
        splitContainerControl1.Panel1.Controls.Add(grdcDocumentTemplate);
        resources.ApplyResources(splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
        splitContainerControl1.Panel2.Controls.Add(layoutControl1);
        resources.ApplyResources(splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
        splitContainerControl1.SplitterPosition = 373;
        // 
        // grdcDocumentTemplate
        // 
        grdcDocumentTemplate.DataSource = bindSrcDocumentTemplate;
        resources.ApplyResources(grdcDocumentTemplate, "grdcDocumentTemplate");
        grdcDocumentTemplate.MainView = grdvDocumentTemplate;
        grdcDocumentTemplate.MenuManager = barManager1;
        grdcDocumentTemplate.Name = "grdcDocumentTemplate";
        grdcDocumentTemplate.ViewCollection.AddRange(new BaseView[] { grdvDocumentTemplate });
        // 
        // bindSrcDocumentTemplate
        // 
        bindSrcDocumentTemplate.DataSource = typeof(DocumentTemplate);
        // 
        // grdvDocumentTemplate
        // 
        grdvDocumentTemplate.Columns.AddRange(new GridColumn[] { colName, colFormat, colModule });
        grdvDocumentTemplate.FocusRectStyle = DrawFocusRectStyle.None;
        grdvDocumentTemplate.GridControl = grdcDocumentTemplate;
        grdvDocumentTemplate.Name = "grdvDocumentTemplate";
        grdvDocumentTemplate.OptionsBehavior.Editable = false;
        grdvDocumentTemplate.OptionsCustomization.AllowGroup = false;
        grdvDocumentTemplate.OptionsDetail.EnableMasterViewMode = false;
        grdvDocumentTemplate.OptionsSelection.EnableAppearanceFocusedCell = false;
        grdvDocumentTemplate.OptionsSelection.MultiSelect = true;
        grdvDocumentTemplate.OptionsView.ShowDetailButtons = false;
        grdvDocumentTemplate.OptionsView.ShowGroupPanel = false;
        grdvDocumentTemplate.FocusedRowChanged += grdvDocumentTemplate_FocusedRowChanged;
        // 
        // colName
        // 
        colName.FieldName = "Name";
        colName.Name = "colName";
        resources.ApplyResources(colName, "colName");
        // 
        // colFormat
        // 
        resources.ApplyResources(colFormat, "colFormat");
        colFormat.FieldName = "OutputFormat";
        colFormat.Name = "colFormat";
        colFormat.OptionsColumn.AllowEdit = false;
        // 
        // colModule
        // 
        colModule.FieldName = "Module";
        colModule.Name = "colModule";
        grdcDocumentTemplate.RepositoryItems.Add(colModule.ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit { DataSource = bindSrcModule, DisplayMember = "Text", ValueMember = "Value" });
        resources.ApplyResources(colModule, "colModule");
        // 
        // barManager1
        // 
        barManager1.Bars.AddRange(new Bar[] { bar1 });
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.DockControls.Add(standaloneBarDockControl1);
        barManager1.Form = this;
        barManager1.Items.AddRange(new BarItem[] { btnCopy, barSubItem1, btnCreateXtraReport, btnAddExistingReport, btnDemoXtraReport });
        barManager1.MaxItemId = 10;
        // 
        // bar1
        // 
        bar1.BarName = "Custom 3";
        bar1.DockCol = 0;
        bar1.DockRow = 0;
        bar1.DockStyle = BarDockStyle.Top;
        bar1.FloatLocation = new Point(96, 259);
        bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[]
        {
            new LinkPersistInfo(barSubItem1),
            new LinkPersistInfo(btnCopy)
        });
        bar1.OptionsBar.AllowQuickCustomization = false;
        bar1.OptionsBar.DisableClose = true;
        bar1.OptionsBar.DisableCustomization = true;
        bar1.OptionsBar.DrawDragBorder = false;
        bar1.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(bar1, "bar1");
        // 
        // barSubItem1
        // 
        resources.ApplyResources(barSubItem1, "barSubItem1");
        barSubItem1.Id = 4;
        barSubItem1.LinksPersistInfo.AddRange(new LinkPersistInfo[]
        {
            new LinkPersistInfo(btnCreateXtraReport),
            new LinkPersistInfo(btnAddExistingReport),
            new LinkPersistInfo(btnDemoXtraReport)
        });
        barSubItem1.Name = "barSubItem1";
        // 
        // btnCreateXtraReport
        // 
        resources.ApplyResources(btnCreateXtraReport, "btnCreateXtraReport");
        btnCreateXtraReport.Id = 6;
        btnCreateXtraReport.Name = "btnCreateXtraReport";
        // 
        // btnAddExistingReport
        // 
        resources.ApplyResources(btnAddExistingReport, "btnAddExistingReport");
        btnAddExistingReport.Id = 7;
        btnAddExistingReport.Name = "btnAddExistingReport";
        // 
        // btnDemoXtraReport
        // 
        resources.ApplyResources(btnDemoXtraReport, "btnDemoXtraReport");
        btnDemoXtraReport.Id = 9;
        btnDemoXtraReport.Name = "btnDemoXtraReport";
        // 
        // btnCopy
        // 
        resources.ApplyResources(btnCopy, "btnCopy");
        btnCopy.Id = 1;
        btnCopy.Name = "btnCopy";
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
        // standaloneBarDockControl1
        // 
        standaloneBarDockControl1.CausesValidation = false;
        resources.ApplyResources(standaloneBarDockControl1, "standaloneBarDockControl1");
        standaloneBarDockControl1.Manager = barManager1;
        standaloneBarDockControl1.Name = "standaloneBarDockControl1";
        // 
        // layoutControl1
        // 
        layoutControl1.Controls.Add(editExportAs);
        layoutControl1.Controls.Add(editModule);
        layoutControl1.Controls.Add(editName);
        layoutControl1.Controls.Add(btnDesign);
        resources.ApplyResources(layoutControl1, "layoutControl1");
        layoutControl1.Name = "layoutControl1";
        layoutControl1.Root = layoutControlGroup1;
        // 
        // editExportAs
        // 
        editExportAs.DataBindings.Add(new Binding("EditValue", bindSrcDocumentTemplate, "OutputFormat", true));
        resources.ApplyResources(editExportAs, "editExportAs");
        editExportAs.MenuManager = barManager1;
        editExportAs.Name = "editExportAs";
        editExportAs.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editExportAs.Properties.Buttons"))
        });
        editExportAs.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
        {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(
                resources.GetString("editExportAs.Properties.Columns"),
                resources.GetString("editExportAs.Properties.Columns1"))
        });
        editExportAs.Properties.DataSource = bindSrcFormat;
        editExportAs.Properties.DisplayMember = "Text";
        editExportAs.Properties.ShowFooter = false;
        editExportAs.Properties.ShowHeader = false;
        editExportAs.Properties.ShowLines = false;
        editExportAs.Properties.ValueMember = "Value";
        editExportAs.StyleController = layoutControl1;
        // 
        // bindSrcFormat
        // 
        bindSrcFormat.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.ListItem);
        // 
        // editModule
        // 
        editModule.DataBindings.Add(new Binding("EditValue", bindSrcDocumentTemplate, "Module", true, DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(editModule, "editModule");
        editModule.MenuManager = barManager1;
        editModule.Name = "editModule";
        editModule.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editModule.Properties.Buttons"))
        });
        editModule.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
        {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(
                resources.GetString("editModule.Properties.Columns"),
                resources.GetString("editModule.Properties.Columns1"),
                (int)resources.GetObject("editModule.Properties.Columns2"),
                (FormatType)resources.GetObject("editModule.Properties.Columns3"),
                resources.GetString("editModule.Properties.Columns4"),
                (bool)resources.GetObject("editModule.Properties.Columns5"),
                (HorzAlignment)resources.GetObject("editModule.Properties.Columns6"),
                (DevExpress.Data.ColumnSortOrder)resources.GetObject("editModule.Properties.Columns7"),
                (DefaultBoolean)resources.GetObject("editModule.Properties.Columns8"))
        });
        editModule.Properties.DataSource = bindSrcModule;
        editModule.Properties.DisplayMember = "Text";
        editModule.Properties.DropDownRows = 10;
        editModule.Properties.ShowFooter = false;
        editModule.Properties.ShowHeader = false;
        editModule.Properties.ShowLines = false;
        editModule.Properties.ValueMember = "Value";
        editModule.StyleController = layoutControl1;
        // 
        // bindSrcModule
        // 
        bindSrcModule.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.ListItem);
        // 
        // editName
        // 
        editName.DataBindings.Add(new Binding("EditValue", bindSrcDocumentTemplate, "Name", true));
        resources.ApplyResources(editName, "editName");
        editName.MenuManager = barManager1;
        editName.Name = "editName";
        editName.Properties.AllowNullInput = DefaultBoolean.False;
        editName.StyleController = layoutControl1;
        editName.Validating += editName_Validating;
        // 
        // btnDesign
        // 
        btnDesign.ImageOptions.Image = (Image)resources.GetObject("btnDesign.ImageOptions.Image");
        btnDesign.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
        btnDesign.ImageOptions.ImageToTextIndent = 8;
        resources.ApplyResources(btnDesign, "btnDesign");
        btnDesign.Name = "btnDesign";
        btnDesign.StyleController = layoutControl1;
        // 
        // layoutControlGroup1
        // 
        layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem4, emptySpaceItem2, layoutControlItem3 });
        layoutControlGroup1.Name = "layoutControlGroup1";
        layoutControlGroup1.OptionsItemText.AlignControlsWithHiddenText = true;
        layoutControlGroup1.Size = new Size(400, 659);
        layoutControlGroup1.TextVisible = false;
        // 
        // layoutControlItem1
        // 
        layoutControlItem1.Control = editName;
        layoutControlItem1.Location = new Point(0, 0);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem1.Size = new Size(380, 26);
        resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
        layoutControlItem1.TextSize = new Size(46, 13);
        // 
        // layoutControlItem2
        // 
        layoutControlItem2.Control = editModule;
        layoutControlItem2.Location = new Point(0, 26);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem2.Size = new Size(380, 26);
        resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
        layoutControlItem2.TextSize = new Size(46, 13);
        // 
        // layoutControlItem4
        // 
        layoutControlItem4.Control = btnDesign;
        layoutControlItem4.Location = new Point(0, 85);
        layoutControlItem4.Name = "layoutControlItem4";
        layoutControlItem4.Size = new Size(380, 42);
        layoutControlItem4.TextSize = new Size(46, 0);
        layoutControlItem4.TextVisible = false;
        // 
        // emptySpaceItem2
        // 
        emptySpaceItem2.AllowHotTrack = false;
        emptySpaceItem2.Location = new Point(0, 127);
        emptySpaceItem2.Name = "emptySpaceItem2";
        emptySpaceItem2.Size = new Size(380, 512);
        emptySpaceItem2.TextSize = new Size(46, 0);
        // 
        // layoutControlItem3
        // 
        layoutControlItem3.Control = editExportAs;
        layoutControlItem3.Location = new Point(0, 52);
        layoutControlItem3.Name = "layoutControlItem3";
        layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 10);
        layoutControlItem3.Size = new Size(380, 33);
        resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
        layoutControlItem3.TextSize = new Size(46, 13);
        // 
        // bindSrcUser
        // 
        bindSrcUser.DataSource = typeof(User);
        // 
        // bindSrcProject
        // 
        bindSrcProject.DataSource = typeof(Project);
        // 
        // labelTitle
        // 
        labelTitle.Appearance.BackColor = (Color)resources.GetObject("labelTitle.Appearance.BackColor");
        labelTitle.Appearance.Options.UseBackColor = true;
        labelTitle.Appearance.Options.UseFont = true;
        resources.ApplyResources(labelTitle, "labelTitle");
        labelTitle.Name = "labelTitle";
        // 
        // layoutControlGroup2
        // 
        layoutControlGroup2.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutControlGroup2.GroupBordersVisible = false;
        layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] { emptySpaceItem1 });
        layoutControlGroup2.Location = new Point(0, 0);
        layoutControlGroup2.Name = "Root";
        layoutControlGroup2.Size = new Size(435, 508);
        layoutControlGroup2.TextVisible = false;
        // 
        // emptySpaceItem1
        // 
        emptySpaceItem1.AllowHotTrack = false;
        emptySpaceItem1.Location = new Point(0, 0);
        emptySpaceItem1.Name = "emptySpaceItem1";
        emptySpaceItem1.Size = new Size(435, 508);
        emptySpaceItem1.TextSize = new Size(0, 0);
        // 
        // DocumentTemplatesView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(splitContainerControl1);
        Controls.Add(standaloneBarDockControl1);
        Controls.Add(labelTitle);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Name = "DocumentTemplatesView";
        ((ISupportInitialize)splitContainerControl1.Panel1).EndInit();
        splitContainerControl1.Panel1.ResumeLayout(false);
        ((ISupportInitialize)splitContainerControl1.Panel2).EndInit();
        splitContainerControl1.Panel2.ResumeLayout(false);
        ((ISupportInitialize)splitContainerControl1).EndInit();
        splitContainerControl1.ResumeLayout(false);
        ((ISupportInitialize)grdcDocumentTemplate).EndInit();
        ((ISupportInitialize)bindSrcDocumentTemplate).EndInit();
        ((ISupportInitialize)grdvDocumentTemplate).EndInit();
        ((ISupportInitialize)barManager1).EndInit();
        ((ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((ISupportInitialize)editExportAs.Properties).EndInit();
        ((ISupportInitialize)bindSrcFormat).EndInit();
        ((ISupportInitialize)editModule.Properties).EndInit();
        ((ISupportInitialize)bindSrcModule).EndInit();
        ((ISupportInitialize)editName.Properties).EndInit();
        ((ISupportInitialize)layoutControlGroup1).EndInit();
        ((ISupportInitialize)layoutControlItem1).EndInit();
        ((ISupportInitialize)layoutControlItem2).EndInit();
        ((ISupportInitialize)layoutControlItem4).EndInit();
        ((ISupportInitialize)emptySpaceItem2).EndInit();
        ((ISupportInitialize)layoutControlItem3).EndInit();
        ((ISupportInitialize)bindSrcUser).EndInit();
        ((ISupportInitialize)bindSrcProject).EndInit();
        ((ISupportInitialize)layoutControlGroup2).EndInit();
        ((ISupportInitialize)emptySpaceItem1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// Claims only the SaveFile command. Each handled command is pushed into a subject, to which
    /// the save delegate was attached with SubscribeTask.
    /// </summary>
    private class SaveCommandHandler : ICommandHandler
    {
        private readonly Subject<ReportCommand> _subject = new();
        public SaveCommandHandler(Func<Task> saveAction)
        {
            _subject.SubscribeTask(saveAction);
        }
        public void HandleCommand(ReportCommand command, object[] args)
        {
            _subject.OnNext(command);
        }
        public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
        {
            // For any command other than SaveFile, the designer is told to pass it on to the next
            // handler.
            useNextHandler = command != ReportCommand.SaveFile;
            return !useNextHandler;
        }
    }
}
