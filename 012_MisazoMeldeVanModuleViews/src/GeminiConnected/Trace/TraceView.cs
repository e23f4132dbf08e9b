/*
 * Shows logged Gemini API calls in a grid, with the request and response details of the focused
 * call beside it. Each entry is added through AddProjectsApiLog to a binding source backed by a
 * List, and the grid reads that list. Grid events supply the status text, a 1-based row number and
 * the PostNr values. They also colour rows by status class and fill the read-only detail editors
 * when focus moves. The toolbar has a trace switch read through Toggle, a button that empties the
 * history, and a switch that groups rows by project.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.GeminiConnected.Trace.Models;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.Trace;

/// <summary>
/// The localization id ties this control to its translated resources, which the
/// LocalizedComponentResourceManager in InitializeComponent reads.
/// </summary>
[Localization("011febe5-4610-4fc7-a036-05edaf0424b4")]
public class TraceView : UserControlEx, ITraceView
{
    /// <summary>
    /// Set by the constructor and can be replaced later through WithCommand.
    /// </summary>
    private ITraceViewCommand _command;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraGrid.GridControl grdcProjectsApiLog;
    /// <summary>
    /// Feeds both the grid and the RequestUri binding on editRequestUrl, so the URL box follows the
    /// binding source's current item.
    /// </summary>
    private System.Windows.Forms.BindingSource bindSrcProjectsApiLog;
    private DevExpress.XtraGrid.Columns.GridColumn colMethod;
    private DevExpress.XtraGrid.Columns.GridColumn colStatusCode;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarButtonItem btnClearHistory;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
    private DevExpress.XtraEditors.GroupControl groupControl1;
    private DevExpress.XtraEditors.GroupControl groupControl4;
    private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
    private DevExpress.XtraTab.XtraTabPage tabRequestHeaders;
    private DevExpress.XtraTab.XtraTabPage tabRequestContent;
    private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
    private DevExpress.XtraTab.XtraTabPage tabResponseHeaders;
    private DevExpress.XtraEditors.MemoEdit editRequestContent;
    private DevExpress.XtraEditors.MemoEdit editRequestHeaders;
    private DevExpress.XtraEditors.MemoEdit editResponseHeaders;
    private DevExpress.XtraTab.XtraTabPage tabResponseContent;
    private DevExpress.XtraEditors.MemoEdit editResponseContent;
    private DevExpress.XtraEditors.TextEdit editRequestUrl;
    private DevExpress.XtraGrid.Columns.GridColumn colProjectId;
    private DevExpress.XtraGrid.Columns.GridColumn colPostNr;
    private DevExpress.XtraGrid.Columns.GridColumn colRowNr;
    private Misazo.MeldeVan.Controls.GridView grdvProjectsApiLog;
    private DevExpress.XtraGrid.Columns.GridColumn colDuration;
    private DevExpress.XtraBars.BarToggleSwitchItem btnTrace;
    private DevExpress.XtraBars.BarToggleSwitchItem btnGroupProject;
    private DevExpress.XtraGrid.Columns.GridColumn colProjectName;
    private DevExpress.XtraGrid.Columns.GridColumn colContractId;
    private DevExpress.XtraGrid.Columns.GridColumn colContractName;

    /// <summary>
    /// Builds the layout: the log grid sits in the left split panel, and the right panel is split
    /// vertically into a request group (URL plus header and content tabs) and a response group. It
    /// also wires every grid and toolbar event handler this class relies on.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(TraceView));
        barManager1 = new DevExpress.XtraBars.BarManager(components);
        bar1 = new DevExpress.XtraBars.Bar();
        btnTrace = new DevExpress.XtraBars.BarToggleSwitchItem();
        btnClearHistory = new DevExpress.XtraBars.BarButtonItem();
        btnGroupProject = new DevExpress.XtraBars.BarToggleSwitchItem();
        barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        grdcProjectsApiLog = new DevExpress.XtraGrid.GridControl();
        bindSrcProjectsApiLog = new System.Windows.Forms.BindingSource(components);
        grdvProjectsApiLog = new Misazo.MeldeVan.Controls.GridView();
        colRowNr = new DevExpress.XtraGrid.Columns.GridColumn();
        colMethod = new DevExpress.XtraGrid.Columns.GridColumn();
        colStatusCode = new DevExpress.XtraGrid.Columns.GridColumn();
        colProjectId = new DevExpress.XtraGrid.Columns.GridColumn();
        colPostNr = new DevExpress.XtraGrid.Columns.GridColumn();
        colDuration = new DevExpress.XtraGrid.Columns.GridColumn();
        colProjectName = new DevExpress.XtraGrid.Columns.GridColumn();
        editRequestUrl = new DevExpress.XtraEditors.TextEdit();
        splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
        splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
        groupControl1 = new DevExpress.XtraEditors.GroupControl();
        xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
        tabRequestHeaders = new DevExpress.XtraTab.XtraTabPage();
        editRequestHeaders= new DevExpress.XtraEditors.MemoEdit();
        tabRequestContent = new DevExpress.XtraTab.XtraTabPage();
        editRequestContent = new DevExpress.XtraEditors.MemoEdit();
        groupControl4 = new DevExpress.XtraEditors.GroupControl();
        xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
        tabResponseHeaders = new DevExpress.XtraTab.XtraTabPage();
        editResponseHeaders = new DevExpress.XtraEditors.MemoEdit();
        tabResponseContent = new DevExpress.XtraTab.XtraTabPage();
        editResponseContent = new DevExpress.XtraEditors.MemoEdit();
        colContractId = new DevExpress.XtraGrid.Columns.GridColumn();
        colContractName = new DevExpress.XtraGrid.Columns.GridColumn();
        ((System.ComponentModel.ISupportInitialize)(barManager1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(grdcProjectsApiLog)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(bindSrcProjectsApiLog)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(grdvProjectsApiLog)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(editRequestUrl.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(splitContainerControl1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(splitContainerControl1.Panel1)).BeginInit();
        splitContainerControl1.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(splitContainerControl1.Panel2)).BeginInit();
        splitContainerControl1.Panel2.SuspendLayout();
        splitContainerControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(splitContainerControl2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(splitContainerControl2.Panel1)).BeginInit();
        splitContainerControl2.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(splitContainerControl2.Panel2)).BeginInit();
        splitContainerControl2.Panel2.SuspendLayout();
        splitContainerControl2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
        groupControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(xtraTabControl2)).BeginInit();
        xtraTabControl2.SuspendLayout();
        tabRequestHeaders.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(editRequestHeaders.Properties)).BeginInit();
        tabRequestContent.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(editRequestContent.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(groupControl4)).BeginInit();
        groupControl4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(xtraTabControl1)).BeginInit();
        xtraTabControl1.SuspendLayout();
        tabResponseHeaders.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(editResponseHeaders.Properties)).BeginInit();
        tabResponseContent.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(editResponseContent.Properties)).BeginInit();
        SuspendLayout();
        // 
        // barManager1
        // 
        barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar1 });
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.Form = this;
        barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { btnClearHistory, btnTrace, btnGroupProject });
        barManager1.MaxItemId = 8;
        // 
        // bar1
        // 
        bar1.BarItemHorzIndent = 10;
        bar1.BarName = "Tools";
        bar1.DockCol = 0;
        bar1.DockRow = 0;
        bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnTrace), new DevExpress.XtraBars.LinkPersistInfo(btnClearHistory), new DevExpress.XtraBars.LinkPersistInfo(btnGroupProject) });
        bar1.OptionsBar.AllowQuickCustomization = false;
        bar1.OptionsBar.AllowRename = true;
        bar1.OptionsBar.DrawDragBorder = false;
        bar1.OptionsBar.RotateWhenVertical = false;
        bar1.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(bar1, "bar1");
        // 
        // btnTrace
        // 
        resources.ApplyResources(btnTrace, "btnTrace");
        btnTrace.Id = 6;
        btnTrace.Name = "btnTrace";
        // 
        // btnClearHistory
        // 
        resources.ApplyResources(btnClearHistory, "btnClearHistory");
        btnClearHistory.Id = 0;
        btnClearHistory.Name = "btnClearHistory";
        btnClearHistory.ItemClick += btnClearHistory_ItemClick;
        // 
        // btnGroupProject
        // 
        resources.ApplyResources(btnGroupProject, "btnGroupProject");
        btnGroupProject.Id = 7;
        btnGroupProject.Name = "btnGroupProject";
        btnGroupProject.CheckedChanged += btnGroupProject_CheckedChanged;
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
        // grdcProjectsApiLog
        // 
        grdcProjectsApiLog.DataSource = bindSrcProjectsApiLog;
        resources.ApplyResources(grdcProjectsApiLog, "grdcProjectsApiLog");
        grdcProjectsApiLog.MainView = grdvProjectsApiLog;
        grdcProjectsApiLog.Name = "grdcProjectsApiLog";
        grdcProjectsApiLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdvProjectsApiLog });
        // 
        // bindSrcProjectsApiLog
        // 
        bindSrcProjectsApiLog.DataSource = typeof(GeminiApiLogging);
        // 
        // grdvProjectsApiLog
        // 
        grdvProjectsApiLog.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colRowNr, colMethod, colStatusCode, colProjectId, colPostNr, colDuration, colProjectName, colContractId, colContractName });
        grdvProjectsApiLog.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
        grdvProjectsApiLog.GridControl = grdcProjectsApiLog;
        grdvProjectsApiLog.Name = "grdvProjectsApiLog";
        grdvProjectsApiLog.OptionsBehavior.Editable = false;
        grdvProjectsApiLog.OptionsCustomization.AllowGroup = false;
        grdvProjectsApiLog.OptionsCustomization.AllowSort = false;
        grdvProjectsApiLog.OptionsSelection.EnableAppearanceFocusedCell = false;
        grdvProjectsApiLog.OptionsView.ShowDetailButtons = false;
        grdvProjectsApiLog.OptionsView.ShowGroupPanel = false;
        grdvProjectsApiLog.CustomDrawGroupRow += grdvProjectsApiLog_CustomDrawGroupRow;
        grdvProjectsApiLog.RowCellStyle += grdvApiLog_RowCellStyle;
        grdvProjectsApiLog.RowStyle += grdvApiLog_RowStyle;
        grdvProjectsApiLog.FocusedRowChanged += grdvApiLog_FocusedRowChanged;
        grdvProjectsApiLog.CustomUnboundColumnData += grdvProjectsApiLog_CustomUnboundColumnData;
        grdvProjectsApiLog.CustomColumnDisplayText += grdvApiLog_CustomColumnDisplayText;
        // 
        // colRowNr
        // 
        resources.ApplyResources(colRowNr, "colRowNr");
        colRowNr.Name = "colRowNr";
        // 
        // colMethod
        // 
        resources.ApplyResources(colMethod, "colMethod");
        colMethod.FieldName = "Method";
        colMethod.Name = "colMethod";
        colMethod.OptionsColumn.AllowEdit = false;
        colMethod.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
        colMethod.OptionsColumn.ReadOnly = true;
        // 
        // colStatusCode
        // 
        colStatusCode.AppearanceCell.Options.UseTextOptions = true;
        colStatusCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        resources.ApplyResources(colStatusCode, "colStatusCode");
        colStatusCode.FieldName = "StatusCode";
        colStatusCode.Name = "colStatusCode";
        colStatusCode.OptionsColumn.AllowEdit = false;
        colStatusCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
        colStatusCode.OptionsColumn.ReadOnly = true;
        // 
        // colProjectId
        // 
        colProjectId.FieldName = "ProjectId";
        colProjectId.Name = "colProjectId";
        // 
        // colPostNr
        // 
        resources.ApplyResources(colPostNr, "colPostNr");
        colPostNr.FieldName = "PostNr";
        colPostNr.Name = "colPostNr";
        colPostNr.OptionsColumn.AllowEdit = false;
        colPostNr.OptionsColumn.ReadOnly = true;
        colPostNr.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
        // 
        // colDuration
        // 
        resources.ApplyResources(colDuration, "colDuration");
        colDuration.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        colDuration.FieldName = "Duration";
        colDuration.Name = "colDuration";
        // 
        // colProjectName
        // 
        resources.ApplyResources(colProjectName, "colProjectName");
        colProjectName.FieldName = "ProjectName";
        colProjectName.Name = "colProjectName";
        // 
        // editRequestUrl
        // 
        resources.ApplyResources(editRequestUrl, "editRequestUrl");
        editRequestUrl.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProjectsApiLog, "RequestUri", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        editRequestUrl.Name = "editRequestUrl";
        editRequestUrl.Properties.ReadOnly = true;
        // 
        // splitContainerControl1
        // 
        resources.ApplyResources(splitContainerControl1, "splitContainerControl1");
        splitContainerControl1.Name = "splitContainerControl1";
        // 
        // splitContainerControl1.Panel1
        // 
        splitContainerControl1.Panel1.Controls.Add(grdcProjectsApiLog);
        // 
        // splitContainerControl1.Panel2
        // 
        splitContainerControl1.Panel2.Controls.Add(splitContainerControl2);
        splitContainerControl1.SplitterPosition = 674;
        // 
        // splitContainerControl2
        // 
        resources.ApplyResources(splitContainerControl2, "splitContainerControl2");
        splitContainerControl2.Horizontal = false;
        splitContainerControl2.Name = "splitContainerControl2";
        // 
        // splitContainerControl2.Panel1
        // 
        splitContainerControl2.Panel1.Controls.Add(groupControl1);
        // 
        // splitContainerControl2.Panel2
        // 
        splitContainerControl2.Panel2.Controls.Add(groupControl4);
        splitContainerControl2.SplitterPosition = 355;
        // 
        // groupControl1
        // 
        groupControl1.Controls.Add(editRequestUrl);
        groupControl1.Controls.Add(xtraTabControl2);
        resources.ApplyResources(groupControl1, "groupControl1");
        groupControl1.Name = "groupControl1";
        // 
        // xtraTabControl2
        // 
        resources.ApplyResources(xtraTabControl2, "xtraTabControl2");
        xtraTabControl2.Name = "xtraTabControl2";
        xtraTabControl2.SelectedTabPage = tabRequestHeaders;
        xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabRequestHeaders, tabRequestContent });
        // 
        // tabRequestHeaders
        // 
        tabRequestHeaders.Controls.Add(editRequestHeaders);
        tabRequestHeaders.Name = "tabRequestHeaders";
        resources.ApplyResources(tabRequestHeaders, "tabRequestHeaders");
        // 
        // editRequestHeaders
        // 
        resources.ApplyResources(editRequestHeaders, "editRequestHeaders");
        editRequestHeaders.Name = "editRequestHeaders";
        editRequestHeaders.Properties.ReadOnly = true;
        // 
        // tabRequestContent
        // 
        tabRequestContent.Controls.Add(editRequestContent);
        tabRequestContent.Name = "tabRequestContent";
        resources.ApplyResources(tabRequestContent, "tabRequestContent");
        // 
        // editRequestContent
        // 
        resources.ApplyResources(editRequestContent, "editRequestContent");
        editRequestContent.Name = "editRequestContent";
        editRequestContent.Properties.ReadOnly = true;
        // 
        // groupControl4
        // 
        groupControl4.Controls.Add(xtraTabControl1);
        resources.ApplyResources(groupControl4, "groupControl4");
        groupControl4.Name = "groupControl4";
        // 
        // xtraTabControl1
        // 
        resources.ApplyResources(xtraTabControl1, "xtraTabControl1");
        xtraTabControl1.Name = "xtraTabControl1";
        xtraTabControl1.SelectedTabPage = tabResponseHeaders;
        xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabResponseHeaders, tabResponseContent });
        // 
        // tabResponseHeaders
        // 
        tabResponseHeaders.Controls.Add(editResponseHeaders);
        tabResponseHeaders.Name = "tabResponseHeaders";
        resources.ApplyResources(tabResponseHeaders, "tabResponseHeaders");
        // 
        // editResponseHeaders
        // 
        resources.ApplyResources(editResponseHeaders, "editResponseHeaders");
        editResponseHeaders.Name = "editResponseHeaders";
        editResponseHeaders.Properties.ReadOnly = true;
        // 
        // tabResponseContent
        // 
        tabResponseContent.Controls.Add(editResponseContent);
        tabResponseContent.Name = "tabResponseContent";
        resources.ApplyResources(tabResponseContent, "tabResponseContent");
        // 
        // editResponseContent
        // 
        resources.ApplyResources(editResponseContent, "editResponseContent");
        editResponseContent.Name = "editResponseContent";
        editResponseContent.Properties.ReadOnly = true;
        // 
        // colContractId
        // 
        resources.ApplyResources(colContractId, "colContractId");
        colContractId.FieldName = "ContractId";
        colContractId.Name = "colContractId";
        // 
        // colContractName
        // 
        resources.ApplyResources(colContractName, "colContractName");
        colContractName.FieldName = "ContractName";
        colContractName.Name = "colContractName";
        // 
        // $this
        // 
        resources.ApplyResources(this, "$this");
        Controls.Add(splitContainerControl1);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Name = "TraceView";
        ((System.ComponentModel.ISupportInitialize)(barManager1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(grdcProjectsApiLog)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(bindSrcProjectsApiLog)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(grdvProjectsApiLog)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(editRequestUrl.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(splitContainerControl1.Panel1)).EndInit();
        splitContainerControl1.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(splitContainerControl1.Panel2)).EndInit();
        splitContainerControl1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(splitContainerControl1)).EndInit();
        splitContainerControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(splitContainerControl2.Panel1)).EndInit();
        splitContainerControl2.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(splitContainerControl2.Panel2)).EndInit();
        splitContainerControl2.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(splitContainerControl2)).EndInit();
        splitContainerControl2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
        groupControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(xtraTabControl2)).EndInit();
        xtraTabControl2.ResumeLayout(false);
        tabRequestHeaders.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(editRequestHeaders.Properties)).EndInit();
        tabRequestContent.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(editRequestContent.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(groupControl4)).EndInit();
        groupControl4.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(xtraTabControl1)).EndInit();
        xtraTabControl1.ResumeLayout(false);
        tabResponseHeaders.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(editResponseHeaders.Properties)).EndInit();
        tabResponseContent.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(editResponseContent.Properties)).EndInit();
        ResumeLayout(false);
        PerformLayout();

    }

    /// <summary>
    /// InitializeComponent must run before the list is assigned, because it sets the binding
    /// source's DataSource to the GeminiApiLogging type, which the list then replaces.
    /// </summary>
    public TraceView(ITraceViewCommand command)
    {
        _command = command;
        InitializeComponent();
        // Tracing starts switched on, so Toggle reads true until the user turns it off.
        btnTrace.Checked = true;
        // After this assignment the ProjectsApiLogs getter's cast holds; while the DataSource is
        // still the design-time Type, the cast would throw.
        ProjectsApiLogs = new List<GeminiApiLogging>();
    }

    public void WithCommand(ITraceViewCommand command)
    {
        _command = command;
    }

    /// <summary>
    /// Reads back the list behind the binding source, so entries added through the binding source
    /// appear here too.
    /// </summary>
    private List<GeminiApiLogging> ProjectsApiLogs
    {
        get => (List<GeminiApiLogging>)bindSrcProjectsApiLog.DataSource;
        set => bindSrcProjectsApiLog.DataSource = value;
    }

    public bool Toggle => btnTrace.Checked;

    /// <summary>
    /// Clears the list directly, bypassing the binding source, so RefreshData is what makes the
    /// grid re-read the now empty list.
    /// </summary>
    private void btnClearHistory_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        ProjectsApiLogs.Clear();
        grdvProjectsApiLog.RefreshData();
    }

    /// <summary>
    /// Looks the entry up by list-source index rather than row handle. The row number therefore
    /// reflects insertion order even when the rows are grouped: the third logged call shows "3".
    /// The status shows as code plus reason phrase, so a 404 becomes "404 - " followed by
    /// GetReasonPhrase's text.
    /// </summary>
    private void grdvApiLog_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
    {
        List<GeminiApiLogging> logs = (List<GeminiApiLogging>)((BindingSource)((DevExpress.XtraGrid.Views.Grid.GridView)sender).DataSource).DataSource;
        if (logs is not null && e.ListSourceRowIndex >= 0)
        {
            GeminiApiLogging logging = logs[e.ListSourceRowIndex];
            if (e.Column.Equals(colStatusCode))
            {
                e.DisplayText = $"{logging.StatusCode} - {logging.GetReasonPhrase()}";
            }
            else if (e.Column.Equals(colRowNr))
            {
                e.DisplayText = (e.ListSourceRowIndex + 1).ToString();
            }
        }
    }

    /// <summary>
    /// Colours the whole row's text by its status class; only non-negative handles are handled, so
    /// group rows are skipped.
    /// </summary>
    private void grdvApiLog_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
    {
        DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
        if (e.RowHandle >= 0)
        {
            GeminiApiLogging item = (GeminiApiLogging)view.GetRow(e.RowHandle);
            e.Appearance.ForeColor = GetForeColor(item);
        }
    }

    /// <summary>
    /// Applies the same status colour at cell level, but only for selected or focused rows.
    /// </summary>
    private void grdvApiLog_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
    {
        DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
        if (e.RowHandle >= 0)
        {
            if (view.IsRowSelected(e.RowHandle) || e.RowHandle == view.FocusedRowHandle)
            {
                GeminiApiLogging item = (GeminiApiLogging)view.GetRow(e.RowHandle);
                e.Appearance.ForeColor = GetForeColor(item);
            }
        }
    }

    /// <summary>
    /// A null row from GetRow is passed on, and UpdateDetails then blanks every detail editor.
    /// </summary>
    private void grdvApiLog_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
        DevExpress.XtraGrid.Views.Grid.GridView gridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
        UpdateDetails((GeminiApiLogging)gridView.GetRow(e.FocusedRowHandle));
    }

    /// <summary>
    /// Replaces the group caption only when grouping by project id, which btnGroupProject switches
    /// on.
    /// </summary>
    private void grdvProjectsApiLog_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
    {
        DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
        DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo info = e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo;
        if (info != null && info.Column.Equals(colProjectId))
        {
            // The group row handle is mapped to the group's first data row, whose project name labels the
            // group; a null row falls back to the shared "not related" text.
            GeminiApiLogging item = (GeminiApiLogging)view.GetRow(view.GetDataRowHandleByGroupRowHandle(e.RowHandle));
            info.GroupText = item?.ProjectName ?? Properties.Resources.NotRelatedToProject;
        }
    }

    /// <summary>
    /// Supplies PostNr values when the grid requests data. It converts the list index to a row
    /// handle, then reads that row's PostNr.
    /// </summary>
    private void grdvProjectsApiLog_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
    {
        DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
        if (e.IsGetData)
        {
            if (e.Column.Equals(colPostNr) && e.ListSourceRowIndex >= 0)
            {
                int rowHandle = view.GetRowHandle(e.ListSourceRowIndex);
                GeminiApiLogging item = (GeminiApiLogging)view.GetRow(rowHandle);
                e.Value = item.PostNr;
            }
        }
    }

    /// <summary>
    /// BeginSort and EndSort wrap the changes so the grid regroups once. GroupIndex 0 groups by
    /// project id and -1 removes the grouping, and the id column stays hidden in both states.
    /// </summary>
    private void btnGroupProject_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        grdvProjectsApiLog.BeginSort();
        grdvProjectsApiLog.ClearGrouping();
        colProjectId.GroupIndex = btnGroupProject.Checked ? 0 : -1;
        colProjectId.Visible = false;
        grdvProjectsApiLog.EndSort();
    }

    /// <summary>
    /// Adds through the binding source rather than the list so the grid is notified of the new row.
    /// </summary>
    public void AddProjectsApiLog(GeminiApiLogging item)
    {
        bindSrcProjectsApiLog.Add(item);
    }

    /// <summary>
    /// Maps the status class to a colour. For example, 201 gives green, 404 red and 503 brown. A
    /// 302 is black, as is any code outside 100–599, such as 0.
    /// </summary>
    private Color GetForeColor(GeminiApiLogging logging)
    {
        return logging.StatusCode switch
        {
            >= 100 and <= 199 => Color.Blue,
            >= 200 and <= 299 => Color.Green,
            >= 300 and <= 399 => Color.Black,
            >= 400 and <= 499 => Color.Red,
            >= 500 and <= 599 => Color.Brown,
            _ => Color.Black
        };
    }

    /// <summary>
    /// Fills the four memo editors and the URL box from one log entry; JSON text is pretty-printed
    /// for reading.
    /// </summary>
    private void UpdateDetails(GeminiApiLogging logging)
    {
        if (logging != null)
        {
            editRequestHeaders.Text = logging.RequestHeaders.JsonPrettify();
            editRequestContent.Text = logging.RequestContent.JsonPrettify();
            editResponseHeaders.Text = logging.ResponseHeaders.JsonPrettify();
            // When the call produced an exception, its text replaces the response body in the
            // response content tab.
            editResponseContent.Text = logging.Exception != null ? logging.Exception.ToString() : logging.ResponseContent.JsonPrettify();
            editRequestUrl.Text = logging.RequestUri;
        }
        else
        {
            editRequestHeaders.Text = null;
            editRequestContent.Text = null;
            editResponseHeaders.Text = null;
            editResponseContent.Text = null;
            editRequestUrl.Text = null;
        }
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // The container owns the bar manager and binding source, so disposing it releases them
        // with the control.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region View Member

    /// <summary>
    /// Explicit IView members forward to the control's own size, readiness, creation and disposal
    /// members.
    /// </summary>
    Size IView.Size => Size;

    int IView.Width
    {
        get => Width;
        set => Width = value;
    }

    int IView.Height
    {
        get => Height;
        set => Height = value;
    }

    bool IView.IsViewReady => IsViewReady;

    void IView.CreateControl()
    {
        CreateControl();
    }

    void IView.DisposeWith(params IDisposable[] disposables)
    {
        DisposeWith(disposables);
    }

    #endregion
}
