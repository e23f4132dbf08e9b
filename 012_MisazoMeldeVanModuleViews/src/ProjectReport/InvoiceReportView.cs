/*
 * Shows invoice statistics in a DevExpress grid that is grouped by project and invoice type, with
 * a toolbar of filters (date range, project statuses, two invoice-kind checks). Every filter
 * change and the first load go through the command's FilterChangedAsync, wrapped in the progress
 * bar. The public properties expose the current filter values, and StatItems swaps the rows behind
 * the grid. Grid event handlers put every non-deposit invoice type into one group and build the
 * text for types, statuses, months and project group rows. The export button writes the grid as
 * shown to an xlsx file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Misazo.MeldeVan.Application.Statistics.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Shared.Extensions;
using DevExpressXtraGridConstantsColumnView = DevExpress.XtraGrid.Views.Base.ColumnView;
using DevExpressXtraGridConstantsBaseView = DevExpress.XtraGrid.Views.Base.BaseView;
using DevExpressXtraGridConstantsCustomColumnSort = DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs;
using DevExpressXtraGridConstantsCustomColumnDisplayText = DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs;

namespace Misazo.MeldeVan.Module.Views.ProjectReport;

[Localization("57f2cd46-06f4-4382-8879-c5a10f8e106b")]
public class InvoiceReportView : UserControlWithProgressBar, IInvoiceReportView
{
    /// <summary>
    /// Set by the constructor and can be replaced through WithCommand. ViewReadyAsync and every
    /// filter handler call whichever command is held at the time.
    /// </summary>
    private IInvoiceReportViewCommand _command = null!;

    public void WithCommand(IInvoiceReportViewCommand command)
    {
        _command = command;
    }

    /// <summary>
    /// Write-only. gridControl1 is bound to bindSrcStatistics, so each assignment replaces every
    /// row in the grid.
    /// </summary>
    public List<InvoiceStatisticsItem> StatItems { set { bindSrcStatistics.DataSource = value; } }

    /// <summary>
    /// Null when the date editor is empty, because the `as` cast gives null for any value that is
    /// not a DateTime.
    /// </summary>
    public DateTime? From => dateFrom.EditValue as DateTime?;

    public DateTime? To => dateEnd.EditValue as DateTime?;

    public bool Regular => btnRegular.Checked;

    public bool Addition => btnAddition.Checked;

    /// <summary>
    /// The cast to IList works because the constructor sets EditValueType to List, so the checked
    /// combo stores the checked values as a list.
    /// </summary>
    public ProjectStatus[] Statuses => ((System.Collections.IList)barEditItem1.EditValue).Cast<ProjectStatus>().ToArray();

    public InvoiceReportView(IInvoiceReportViewCommand command)
    {
        _command = command;
        InitializeComponent();

        // The start date defaults to 1 January of the current year. The end date stays empty, so
        // To starts as null.
        dateFrom.EditValue = new DateTime(DateTime.Now.Year, 1, 1);

        repositoryItemCheckedComboBoxEdit1.DataSource = ProjectStatusExtensions.ToProjectStatusList(ProjectStatus.None, skipEmpty: false);
        repositoryItemCheckedComboBoxEdit1.EditValueType = EditValueTypeCollection.List;
        // Preselects four statuses. The DisplayMember "Text" and ValueMember "Value" set in
        // InitializeComponent map the list items to captions and values.
        barEditItem1.EditValue = new List<ProjectStatus> { ProjectStatus.InProgress, ProjectStatus.Approved, ProjectStatus.Summary, ProjectStatus.Closed };

        // Handlers are attached only after the defaults above are set, so setting those defaults
        // does not start a filter run.
        dateFrom.OnAsyncEditValueChanged(Filter_EditValueChangedAsync);
        dateEnd.OnAsyncEditValueChanged(Filter_EditValueChangedAsync);
        btnRegular.OnAsyncCheckedChanged(Filter_EditValueChangedAsync);
        btnAddition.OnAsyncCheckedChanged(Filter_EditValueChangedAsync);
        barEditItem1.OnAsyncEditValueChanged(Filter_EditValueChangedAsync);

        btnExport.ItemClick += BtnExport_ItemClick;
        btnShowProjectNr.ItemClick += BtnShowProjectNr_ItemClick;
        gridView1.CustomColumnGroup += GridView1_CustomColumnGroup;
        gridView1.CustomColumnDisplayText += GridView1_CustomColumnDisplayText;
    }

    /// <summary>
    /// The command's own setup finishes before the first data load runs under the progress bar.
    /// </summary>
    protected override async Task ViewReadyAsync()
    {
        await _command.ViewReadyAsync();
        await WithProgressBarAsync(_command.FilterChangedAsync);
    }

    /// <summary>
    /// colType uses custom sorting. Comparing any two non-deposit types returns 0, so Standard and
    /// Additional invoices fall into one group. A pair that contains Deposit keeps the default
    /// comparison and forms its own group.
    /// </summary>
    private void GridView1_CustomColumnGroup(object? sender, DevExpressXtraGridConstantsCustomColumnSort e)
    {
        if (Equals(e.Column, colType))
        {
            if (e.Value1 is OutgoingInvoiceType type1 && e.Value2 is OutgoingInvoiceType type2)
                if (type1 != OutgoingInvoiceType.Deposit && type2 != OutgoingInvoiceType.Deposit)
                {
                    e.Result = 0;
                    e.Handled = true;
                }
        }
    }

    private void GridView1_CustomColumnDisplayText(object? sender, DevExpressXtraGridConstantsCustomColumnDisplayText e)
    {
        if (Equals(e.Column, colType))
        {
            // The merged non-deposit group row is labelled with both names, as
            // "Standard/Additional" in their localized form. Data rows show only their own type
            // name.
            if (e.IsForGroupRow && e.Value is OutgoingInvoiceType type && type != OutgoingInvoiceType.Deposit)
                e.DisplayText = $"{OutgoingInvoiceType.Standard.GetName()}/{OutgoingInvoiceType.Additional.GetName()}";
            else if (e.Value is OutgoingInvoiceType value)
                e.DisplayText = value.GetName();
        }
        else if (Equals(e.Column, colProjectStatus) && e.Value is ProjectStatus status)
            e.DisplayText = status.GetName();
        else if (Equals(e.Column, colMonth))
        {
            // Only the month is used, so the year 2000 is arbitrary. For example, 3 becomes
            // "March" under an English culture.
            if (e.Value != null)
                e.DisplayText = new DateTime(2000, (int)e.Value, 1).ToString("MMMM", CultureInfo.CurrentCulture);
        }
        else if (Equals(e.Column, colProject))
        {
            // Group rows for a project read the source item behind the row. They show the number
            // plus name or just the name, depending on btnShowProjectNr, and add the leader in
            // parentheses when one is set.
            if (e.IsForGroupRow)
                if (e.ListSourceRowIndex != int.MinValue)
                    if (gridView1.GetListSourceRow(e.ListSourceRowIndex) is InvoiceStatisticsItem s)
                        e.DisplayText = string.IsNullOrEmpty(s.LeaderName)
                            ? (btnShowProjectNr.Checked ? s.ProjectNrAndName : s.ProjectName)
                            : $"{(btnShowProjectNr.Checked ? s.ProjectNrAndName : s.ProjectName)} ({s.LeaderName})";
        }
    }

    /// <summary>
    /// Shared by all five filter controls. Each change starts a new filtered load through the
    /// command.
    /// </summary>
    private Task Filter_EditValueChangedAsync(object? sender, EventArgs e)
    {
        return WithProgressBarAsync(_command.FilterChangedAsync);
    }
    private void BtnShowProjectNr_ItemClick(object? sender, ItemClickEventArgs e)
    {
        // Changing the FieldName re-binds the column, so both the grouping and the group text
        // follow the toggle. The designer starts with Checked true and "ProjectNrAndName", which
        // match.
        colProject.FieldName = btnShowProjectNr.Checked ? "ProjectNrAndName" : "ProjectName";
    }

    private void BtnExport_ItemClick(object? sender, ItemClickEventArgs e)
    {
        // The Documents folder is created if it is missing, so it can serve as the dialog's
        // starting folder. The export happens only when the dialog returns OK.
        var myDocumentsFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        using (var saveFileDialog = new SaveFileDialog())
        {
            saveFileDialog.Filter = FileFilters.Xlsx;
            if (!System.IO.Directory.Exists(myDocumentsFolderPath))
                System.IO.Directory.CreateDirectory(myDocumentsFolderPath);
            saveFileDialog.InitialDirectory = myDocumentsFolderPath;
            // The default file name comes from the Report resource with characters that are not
            // allowed in file names replaced.
            saveFileDialog.FileName = Properties.Resources.Report.ReplaceFileNameInvalidChars();
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                gridView1.ExportToXlsx(saveFileDialog.FileName);
        }
    }

    private System.ComponentModel.IContainer components = null!;
    private DevExpress.XtraBars.BarManager barManager1 = null!;
    private DevExpress.XtraBars.Bar bar2 = null!;
    private DevExpress.XtraBars.BarDockControl barDockControlTop = null!;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom = null!;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft = null!;
    private DevExpress.XtraBars.BarDockControl barDockControlRight = null!;
    private DevExpress.XtraBars.BarButtonItem btnExport = null!;
    private DevExpress.XtraBars.BarEditItem dateFrom = null!;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1 = null!;
    private DevExpress.XtraBars.BarEditItem dateEnd = null!;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2 = null!;
    private DevExpress.XtraBars.BarCheckItem btnRegular = null!;
    private DevExpress.XtraBars.BarCheckItem btnAddition = null!;
    private DevExpress.XtraBars.BarCheckItem btnShowProjectNr = null!;
    private System.Windows.Forms.BindingSource bindSrcStatistics = null!;
    private DevExpress.XtraGrid.GridControl gridControl1 = null!;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1 = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colProject = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colType = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colMonth = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colDate = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colNr = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colPeriodAmount = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colDepositPeriodAmount = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colSequenceNr = null!;
    private DevExpress.XtraBars.BarEditItem barEditItem1 = null!;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit1 = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colProjectStatus = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colLeaderName = null!;
    private DevExpress.XtraGrid.Columns.GridColumn colAdditions = null!;

    /// <summary>
    /// Designer-built layout. GroupCount 2 groups by the first two sort columns, project and then
    /// type, and rows inside each group are sorted by date. The group and column summaries for both
    /// amount columns, like most captions, are read from the localized resources.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(InvoiceReportView));
        barManager1 = new DevExpress.XtraBars.BarManager(components);
        bar2 = new DevExpress.XtraBars.Bar();
        btnExport = new DevExpress.XtraBars.BarButtonItem();
        dateFrom = new DevExpress.XtraBars.BarEditItem();
        repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        dateEnd = new DevExpress.XtraBars.BarEditItem();
        repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        barEditItem1 = new DevExpress.XtraBars.BarEditItem();
        repositoryItemCheckedComboBoxEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
        btnRegular = new DevExpress.XtraBars.BarCheckItem();
        btnAddition = new DevExpress.XtraBars.BarCheckItem();
        btnShowProjectNr = new DevExpress.XtraBars.BarCheckItem();
        barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        bindSrcStatistics = new System.Windows.Forms.BindingSource(components);
        gridControl1 = new DevExpress.XtraGrid.GridControl();
        gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        colProject = new DevExpress.XtraGrid.Columns.GridColumn();
        colType = new DevExpress.XtraGrid.Columns.GridColumn();
        colMonth = new DevExpress.XtraGrid.Columns.GridColumn();
        colDate = new DevExpress.XtraGrid.Columns.GridColumn();
        colSequenceNr = new DevExpress.XtraGrid.Columns.GridColumn();
        colNr = new DevExpress.XtraGrid.Columns.GridColumn();
        colPeriodAmount = new DevExpress.XtraGrid.Columns.GridColumn();
        colDepositPeriodAmount = new DevExpress.XtraGrid.Columns.GridColumn();
        colProjectStatus = new DevExpress.XtraGrid.Columns.GridColumn();
        colLeaderName = new DevExpress.XtraGrid.Columns.GridColumn();
        colAdditions = new DevExpress.XtraGrid.Columns.GridColumn();
        ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit1.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit2.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemCheckedComboBoxEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcStatistics).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
        SuspendLayout();
        // 
        // barManager1
        // 
        barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar2 });
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.Form = this;
        barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { btnExport, dateFrom, dateEnd, btnRegular, btnAddition, btnShowProjectNr, barEditItem1 });
        barManager1.MaxItemId = 7;
        barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemDateEdit1, repositoryItemDateEdit2, repositoryItemCheckedComboBoxEdit1 });
        // 
        // bar2
        // 
        bar2.BarName = "Main menu";
        bar2.DockCol = 0;
        bar2.DockRow = 0;
        bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnExport), new DevExpress.XtraBars.LinkPersistInfo(dateFrom), new DevExpress.XtraBars.LinkPersistInfo(dateEnd), new DevExpress.XtraBars.LinkPersistInfo(barEditItem1), new DevExpress.XtraBars.LinkPersistInfo(btnRegular), new DevExpress.XtraBars.LinkPersistInfo(btnAddition), new DevExpress.XtraBars.LinkPersistInfo(btnShowProjectNr) });
        bar2.OptionsBar.AllowQuickCustomization = false;
        bar2.OptionsBar.DisableCustomization = true;
        bar2.OptionsBar.DrawDragBorder = false;
        bar2.OptionsBar.MultiLine = true;
        bar2.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(bar2, "bar2");
        // 
        // btnExport
        // 
        resources.ApplyResources(btnExport, "btnExport");
        btnExport.Id = 0;
        btnExport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.ImageOptions.Image")));
        btnExport.Name = "btnExport";
        btnExport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
        // 
        // dateFrom
        // 
        resources.ApplyResources(dateFrom, "dateFrom");
        dateFrom.Edit = repositoryItemDateEdit1;
        dateFrom.Id = 1;
        dateFrom.Name = "dateFrom";
        dateFrom.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
        // 
        // repositoryItemDateEdit1
        // 
        resources.ApplyResources(repositoryItemDateEdit1, "repositoryItemDateEdit1");
        repositoryItemDateEdit1.AutoHeight = ((bool)(resources.GetObject("repositoryItemDateEdit1.AutoHeight")));
        repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDateEdit1.Buttons")))) });
        repositoryItemDateEdit1.CalendarTimeProperties.AutoHeight = ((bool)(resources.GetObject("repositoryItemDateEdit1.CalendarTimeProperties.AutoHeight")));
        repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDateEdit1.CalendarTimeProperties.Buttons")))) });
        repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
        // 
        // dateEnd
        // 
        resources.ApplyResources(dateEnd, "dateEnd");
        dateEnd.Edit = repositoryItemDateEdit2;
        dateEnd.Id = 2;
        dateEnd.Name = "dateEnd";
        dateEnd.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
        // 
        // repositoryItemDateEdit2
        // 
        resources.ApplyResources(repositoryItemDateEdit2, "repositoryItemDateEdit2");
        repositoryItemDateEdit2.AutoHeight = ((bool)(resources.GetObject("repositoryItemDateEdit2.AutoHeight")));
        repositoryItemDateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDateEdit2.Buttons")))) });
        repositoryItemDateEdit2.CalendarTimeProperties.AutoHeight = ((bool)(resources.GetObject("repositoryItemDateEdit2.CalendarTimeProperties.AutoHeight")));
        repositoryItemDateEdit2.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDateEdit2.CalendarTimeProperties.Buttons")))) });
        repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
        // 
        // barEditItem1
        // 
        resources.ApplyResources(barEditItem1, "barEditItem1");
        barEditItem1.Edit = repositoryItemCheckedComboBoxEdit1;
        barEditItem1.Id = 6;
        barEditItem1.Name = "barEditItem1";
        barEditItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
        // 
        // repositoryItemCheckedComboBoxEdit1
        // 
        resources.ApplyResources(repositoryItemCheckedComboBoxEdit1, "repositoryItemCheckedComboBoxEdit1");
        repositoryItemCheckedComboBoxEdit1.AutoHeight = ((bool)(resources.GetObject("repositoryItemCheckedComboBoxEdit1.AutoHeight")));
        repositoryItemCheckedComboBoxEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemCheckedComboBoxEdit1.Buttons")))) });
        repositoryItemCheckedComboBoxEdit1.DisplayMember = "Text";
        repositoryItemCheckedComboBoxEdit1.Name = "repositoryItemCheckedComboBoxEdit1";
        repositoryItemCheckedComboBoxEdit1.ValueMember = "Value";
        // 
        // btnRegular
        // 
        btnRegular.BindableChecked = true;
        resources.ApplyResources(btnRegular, "btnRegular");
        btnRegular.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
        btnRegular.Checked = true;
        btnRegular.Id = 3;
        btnRegular.Name = "btnRegular";
        // 
        // btnAddition
        // 
        btnAddition.BindableChecked = true;
        resources.ApplyResources(btnAddition, "btnAddition");
        btnAddition.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
        btnAddition.Checked = true;
        btnAddition.Id = 4;
        btnAddition.Name = "btnAddition";
        // 
        // btnShowProjectNr
        // 
        btnShowProjectNr.BindableChecked = true;
        resources.ApplyResources(btnShowProjectNr, "btnShowProjectNr");
        btnShowProjectNr.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
        btnShowProjectNr.Checked = true;
        btnShowProjectNr.Id = 5;
        btnShowProjectNr.Name = "btnShowProjectNr";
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
        // bindSrcStatistics
        // 
        bindSrcStatistics.DataSource = typeof(InvoiceStatisticsItem);
        // 
        // gridControl1
        // 
        gridControl1.DataSource = bindSrcStatistics;
        resources.ApplyResources(gridControl1, "gridControl1");
        gridControl1.MainView = gridView1;
        gridControl1.MenuManager = barManager1;
        gridControl1.Name = "gridControl1";
        gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
        // 
        // gridView1
        // 
        gridView1.Appearance.GroupFooter.Font = ((System.Drawing.Font)(resources.GetObject("gridView1.Appearance.GroupFooter.Font")));
        gridView1.Appearance.GroupFooter.Options.UseFont = true;
        gridView1.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(243)))), ((int)(((byte)(241)))));
        gridView1.Appearance.GroupRow.Options.UseBackColor = true;
        gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colProject, colType, colMonth, colDate, colSequenceNr, colNr, colPeriodAmount, colDepositPeriodAmount, colProjectStatus, colLeaderName, colAdditions });
        gridView1.GridControl = gridControl1;
        gridView1.GroupCount = 2;
        resources.ApplyResources(gridView1, "gridView1");
        gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridGroupSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridView1.GroupSummary"))), resources.GetString("gridView1.GroupSummary1"), colPeriodAmount, resources.GetString("gridView1.GroupSummary2")), new DevExpress.XtraGrid.GridGroupSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridView1.GroupSummary3"))), resources.GetString("gridView1.GroupSummary4"), colDepositPeriodAmount, resources.GetString("gridView1.GroupSummary5")) });
        gridView1.Name = "gridView1";
        gridView1.OptionsBehavior.AlignGroupSummaryInGroupRow = DevExpress.Utils.DefaultBoolean.True;
        gridView1.OptionsBehavior.AutoExpandAllGroups = true;
        gridView1.OptionsBehavior.Editable = false;
        gridView1.OptionsView.ShowFooter = true;
        gridView1.OptionsView.ShowGroupedColumns = true;
        gridView1.OptionsView.ShowGroupPanelColumnsAsSingleRow = true;
        gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colProject, DevExpress.Data.ColumnSortOrder.Ascending), new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colType, DevExpress.Data.ColumnSortOrder.Ascending), new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colDate, DevExpress.Data.ColumnSortOrder.Ascending) });
        // 
        // colProject
        // 
        resources.ApplyResources(colProject, "colProject");
        colProject.FieldName = "ProjectNrAndName";
        colProject.Name = "colProject";
        colProject.OptionsColumn.ReadOnly = true;
        // 
        // colType
        // 
        resources.ApplyResources(colType, "colType");
        colType.FieldName = "Type";
        colType.GroupFormat.FormatString = "{1}";
        colType.Name = "colType";
        colType.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        // 
        // colMonth
        // 
        resources.ApplyResources(colMonth, "colMonth");
        colMonth.FieldName = "Month";
        colMonth.Name = "colMonth";
        colMonth.OptionsColumn.ReadOnly = true;
        // 
        // colDate
        // 
        resources.ApplyResources(colDate, "colDate");
        colDate.FieldName = "Date";
        colDate.Name = "colDate";
        // 
        // colSequenceNr
        // 
        resources.ApplyResources(colSequenceNr, "colSequenceNr");
        colSequenceNr.FieldName = "SequenceNr";
        colSequenceNr.Name = "colSequenceNr";
        // 
        // colNr
        // 
        resources.ApplyResources(colNr, "colNr");
        colNr.FieldName = "Nr";
        colNr.Name = "colNr";
        // 
        // colPeriodAmount
        // 
        resources.ApplyResources(colPeriodAmount, "colPeriodAmount");
        colPeriodAmount.DisplayFormat.FormatString = "n2";
        colPeriodAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colPeriodAmount.FieldName = "PeriodAmount";
        colPeriodAmount.Name = "colPeriodAmount";
        colPeriodAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colPeriodAmount.Summary"))), resources.GetString("colPeriodAmount.Summary1"), resources.GetString("colPeriodAmount.Summary2")) });
        // 
        // colDepositPeriodAmount
        // 
        resources.ApplyResources(colDepositPeriodAmount, "colDepositPeriodAmount");
        colDepositPeriodAmount.DisplayFormat.FormatString = "n2";
        colDepositPeriodAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colDepositPeriodAmount.FieldName = "DepositPeriodAmount";
        colDepositPeriodAmount.Name = "colDepositPeriodAmount";
        colDepositPeriodAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colDepositPeriodAmount.Summary"))), resources.GetString("colDepositPeriodAmount.Summary1"), resources.GetString("colDepositPeriodAmount.Summary2")) });
        // 
        // colProjectStatus
        // 
        resources.ApplyResources(colProjectStatus, "colProjectStatus");
        colProjectStatus.FieldName = "ProjectStatus";
        colProjectStatus.Name = "colProjectStatus";
        // 
        // colLeaderName
        // 
        resources.ApplyResources(colLeaderName, "colLeaderName");
        colLeaderName.FieldName = "LeaderName";
        colLeaderName.Name = "colLeaderName";
        // 
        // colAdditions
        // 
        resources.ApplyResources(colAdditions, "colAdditions");
        colAdditions.FieldName = "Additions";
        colAdditions.Name = "colAdditions";
        // 
        // InvoiceReportView
        // 
        resources.ApplyResources(this, "$this");
        Controls.Add(gridControl1);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Name = "InvoiceReportView";
        ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit1.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit2.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit2).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemCheckedComboBoxEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcStatistics).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
        ResumeLayout(false);
        PerformLayout();

    }
}
