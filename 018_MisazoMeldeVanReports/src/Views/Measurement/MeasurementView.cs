/*
 * A report-picker dialog for measurements. The user picks a report from listBoxControl1, ticks
 * chapters in a checkable tree, and sets options with check boxes, a status lookup and a date
 * range. The view holds no report logic: IMeasurementView properties expose the current control
 * state, and the command it is given loads data and builds previews. Choosing a report presets and
 * enables or disables options through ToggleChecks. The Print* flags read false while their box is
 * disabled, so the enabled state decides what the command sees.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.Constants;
using Misazo.MeldeVan.Reports.Services;
using ReportResources = Misazo.MeldeVan.Reports.Properties.Resources;

namespace Misazo.MeldeVan.Reports.Views.Measurement;

[Localization("c0db7087-2e73-4ea2-afe3-cdcf3b2f4a9c")]
public class MeasurementView : MeldeVanDialog, IMeasurementView
{
    /// <summary>
    /// Set by WithCommand; it must be set before ViewReadyAsync or GoAsync runs, since both call it
    /// directly.
    /// </summary>
    private IMeasurementViewCommand _command;

    /// <summary>
    /// Holds the binding source and dock manager, so Dispose releases them together.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.BindingSource bindSrcPostNrChapter;
    private DevExpress.XtraBars.Docking.DockManager dockManager1;
    private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
    private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
    private DevExpress.XtraTreeList.TreeList treeList1;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colCode;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
    private DevExpress.XtraEditors.ListBoxControl listBoxControl1;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.XtraEditors.CheckEdit checkIncludeDocs;
    private DevExpress.XtraEditors.CheckEdit checkSelectedPost;
    private DevExpress.XtraEditors.LookUpEdit lookUpStatus;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.CheckEdit checkFirstRow;
    private DevExpress.XtraEditors.CheckEdit checkPrintClosing;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.CheckEdit checkPrintRegular;
    private DevExpress.XtraEditors.CheckEdit checkPrintDocs;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.CheckEdit checkPeriod;
    private DevExpress.XtraEditors.DateEdit dateTo;
    private DevExpress.XtraEditors.DateEdit dateFrom;
    private DevExpress.XtraEditors.CheckEdit checkNotInvoiced;
    private DevExpress.XtraEditors.CheckEdit checkWithObjects;
    private DevExpress.XtraEditors.CheckEdit checkDocsInClosing;
    private DevExpress.XtraEditors.CheckEdit chkSkipRelated;

    #region IMeasurementView implementation

    public void WithCommand(IMeasurementViewCommand command)
    {
        _command = command;
    }

    /// <summary>
    /// If EditValue is null or not a MeasurementStatus, the nullable cast yields null and this
    /// returns the enum's zero value.
    /// </summary>
    public MeasurementStatus MeasurementStatus =>
        (lookUpStatus.EditValue as MeasurementStatus?).GetValueOrDefault();

    public bool PrintOnlyFirstRow => checkFirstRow.Checked;

    public bool PrintDocumentList => checkPrintDocs.Checked;

    public bool PrintDocuments => checkIncludeDocs.Checked;

    public bool PrintSelectedBudget => checkSelectedPost.Checked;

    /// <summary>
    /// This flag and the ones below require Enabled as well as Checked, so a box that ToggleChecks
    /// disabled reports false even if it stays ticked.
    /// </summary>
    public bool PrintNotInvoiced => checkNotInvoiced.Checked && checkNotInvoiced.Enabled;

    public bool PrintWithObjects => checkWithObjects.Checked && checkWithObjects.Enabled;

    public bool PrintByPeriod => checkPeriod.Checked && checkPeriod.Enabled;

    public bool PrintRegular => checkPrintRegular.Checked && checkPrintRegular.Enabled;

    public bool PrintClosing => checkPrintClosing.Checked && checkPrintClosing.Enabled;

    public bool PrintClosingAllDocuments => checkDocsInClosing.Checked && checkDocsInClosing.Enabled;

    public bool SkipRelated => chkSkipRelated.Checked && chkSkipRelated.Enabled;

    /// <summary>
    /// This null check uses EditValue, not the Enabled state. A date is returned even when
    /// checkPeriod is off, so callers should gate on PrintByPeriod.
    /// </summary>
    public DateTime? DateFrom => dateFrom.EditValue == null ? null : dateFrom.DateTime;
    
    public DateTime? DateTo => dateTo.EditValue == null ? null : dateTo.DateTime;

    public System.Collections.Generic.List<Guid> PostnrChapterIds
    {
        get
        {
            // Each read uses a fresh iterator that walks every tree node, so the returned keys
            // match the ticks at that moment.
            var it = new PostnrChapterNodesIterator();
            treeList1.NodesIterator.DoOperation(it);

            return it.CheckedKeys;
        }
    }

    public ListItem? SelectedReport => listBoxControl1.SelectedItem as ListItem;

    public System.Collections.Generic.List<PostnrChapter> PostnrChapters
    {
        // Replaces the rows behind treeList1, which builds its hierarchy from each item's Children
        // list.
        set => bindSrcPostNrChapter.DataSource = value;
    }

    public bool IsConnectedProject
    {
        // This only ticks the box. PrintWithObjects still reads false unless the selected report
        // enables it.
        set => checkWithObjects.Checked = value;
    }

    protected override async Task ViewReadyAsync()
    {
        // The command runs first, under a progress bar, so the tree data is in place before it is
        // expanded and the root is ticked below.
        await WithProgressBarAsync(_command.ViewReadyAsync);
        var items = new[]
        {
            new ListItem(ReportResources.CorrectionRegularClosingPost, ReportNames.Measurement.DelMalebrevPost),
            new ListItem(ReportResources.MeasurementPerPostPerPeriod, ReportNames.Measurement.DelMalebrevPostByPeriod),
            new ListItem(ReportResources.TreatmentStatus, ReportNames.Measurement.BehandlingsstatusMendgejusteringer),
            new ListItem(ReportResources.EconomicOverview, ReportNames.Measurement.OkonomiskOversiktMendgejusteringer),
            new ListItem(ReportResources.CorrectionHistory, ReportNames.Measurement.History),
            new ListItem(ReportResources.Notes, ReportNames.Measurement.InternalNotes),
        };
        listBoxControl1.DataSource = items;

        // Lookup rows bind Text for display and Value as EditValue, which the MeasurementStatus
        // property casts back.
        lookUpStatus.Properties.DataSource = MeasurementStatus.None.ToListItem();

        // defaults:
        dateTo.DateTime = DateTime.Now;
        // The default range runs from the 1st of the current month to now, in the same year and
        // month as dateTo.
        dateFrom.DateTime = new DateTime(dateTo.DateTime.Year, dateTo.DateTime.Month, 1);
        treeList1.ExpandAll();
        // FindNode returns the first top-level node, or null when the tree is empty. With
        // recursive checking enabled, ticking it ticks the whole tree.
        var root = treeList1.FindNode(p => p.Level == 0);
        if (root is not null)
            root.Checked = true;

        // Fitting after ExpandAll lets the width account for codes in nested rows too.
        colCode.BestFit();
    }

    #endregion

    #region Event handlers
    private void listBoxControl1_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (SelectedReport is not null)
        {
            // Values are the ReportNames.Measurement members set in ViewReadyAsync, so the cast
            // holds for every list entry.
            var reportName = (ReportNames.Measurement)SelectedReport.Value;
            switch (reportName)
            {
                // Both part-measurement reports turn on documents and enable the Yes button for
                // per-measurement PDFs. Any other report clears both document options and disables
                // that button.
                case ReportNames.Measurement.DelMalebrevPost:
                case ReportNames.Measurement.DelMalebrevPostByPeriod:
                    checkIncludeDocs.Checked = true;
                    checkFirstRow.Checked = true;
                    checkPrintRegular.Checked = true;
                    checkPrintClosing.Checked = true;
                    // Buttons is null before the view has been rendered
                    if (Buttons is not null)
                        Buttons[DialogResult.Yes].Enabled = true;
                    break;
                default:
                    checkIncludeDocs.Checked = false;
                    checkPrintDocs.Checked = false;

                    checkFirstRow.Checked = true;
                    checkPrintRegular.Checked = true;
                    checkPrintClosing.Checked = true;

                    // Buttons is null before the view has been rendered
                    if (Buttons is not null)
                        Buttons[DialogResult.Yes].Enabled = false;
                    break;
            }
            // This runs after the ticks are set, because checkDocsInClosing's enabled state reads
            // PrintClosing and PrintDocuments.
            ToggleChecks();
        }   
    }

    private void checkPeriod_CheckedChanged(object sender, System.EventArgs e)
    {
        // Both date editors follow the period box together.
        dateFrom.Enabled = dateTo.Enabled = checkPeriod.Checked;
    }

    private Task listBoxControl1_DoubleClickAsync(object sender, EventArgs e) => GoAsync(pdfPerMeasurement: false);

    private void ToggleChecks()
    {
        if(SelectedReport is not null) 
        {
            var reportName = (ReportNames.Measurement)SelectedReport.Value;

            // Only the internal-notes report disables the first-row and status options.
            checkFirstRow.Enabled = lookUpStatus.Enabled = reportName != ReportNames.Measurement.InternalNotes;

            // These five options apply only to the two part-measurement reports.
            chkSkipRelated.Enabled =
                checkPrintDocs.Enabled =
                checkIncludeDocs.Enabled =
                checkNotInvoiced.Enabled =
                checkWithObjects.Enabled = reportName is ReportNames.Measurement.DelMalebrevPost or ReportNames.Measurement.DelMalebrevPostByPeriod;

            // For example, with DelMalebrevPost selected and both closing and include-docs ticked,
            // this box is enabled. Unticking include-docs disables it, so PrintClosingAllDocuments
            // reads false. It is never enabled for the by-period report.
            checkDocsInClosing.Enabled = PrintClosing && PrintDocuments && reportName is ReportNames.Measurement.DelMalebrevPost;
        }
    }

    /// <summary>
    /// The flag chooses between one preview and one PDF per measurement. Both paths run under the
    /// progress bar.
    /// </summary>
    private Task GoAsync(bool pdfPerMeasurement)
       => WithProgressBarAsync(() => _command.ShowPrintPreviewAsync(pdfPerMeasurement));

    private void checkPrintClosing_CheckedChanged(object sender, System.EventArgs e)
    {
        ToggleChecks();
    }

    private void checkIncludeDocs_CheckedChanged(object sender, System.EventArgs e)
    {
        ToggleChecks();
    }

    #endregion

    #region Dispose

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components is not null))
            components.Dispose();
        base.Dispose(disposing);
    }

    #endregion

    #region Windows Forms Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        var resources = new LocalizedComponentResourceManager(typeof(MeasurementView));
        bindSrcPostNrChapter = new System.Windows.Forms.BindingSource(components);
        dockManager1 = new DevExpress.XtraBars.Docking.DockManager(components);
        dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
        dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
        treeList1 = new DevExpress.XtraTreeList.TreeList();
        colCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        listBoxControl1 = new DevExpress.XtraEditors.ListBoxControl();
        panelControl1 = new DevExpress.XtraEditors.PanelControl();
        checkDocsInClosing = new DevExpress.XtraEditors.CheckEdit();
        checkWithObjects = new DevExpress.XtraEditors.CheckEdit();
        checkNotInvoiced = new DevExpress.XtraEditors.CheckEdit();
        checkIncludeDocs = new DevExpress.XtraEditors.CheckEdit();
        checkSelectedPost = new DevExpress.XtraEditors.CheckEdit();
        lookUpStatus = new DevExpress.XtraEditors.LookUpEdit();
        labelControl3 = new DevExpress.XtraEditors.LabelControl();
        checkFirstRow = new DevExpress.XtraEditors.CheckEdit();
        checkPrintClosing = new DevExpress.XtraEditors.CheckEdit();
        labelControl1 = new DevExpress.XtraEditors.LabelControl();
        checkPrintRegular = new DevExpress.XtraEditors.CheckEdit();
        checkPrintDocs = new DevExpress.XtraEditors.CheckEdit();
        labelControl2 = new DevExpress.XtraEditors.LabelControl();
        checkPeriod = new DevExpress.XtraEditors.CheckEdit();
        dateTo = new DevExpress.XtraEditors.DateEdit();
        dateFrom = new DevExpress.XtraEditors.DateEdit();
        chkSkipRelated = new DevExpress.XtraEditors.CheckEdit();
        ((System.ComponentModel.ISupportInitialize)bindSrcPostNrChapter).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).BeginInit();
        dockPanel1.SuspendLayout();
        dockPanel1_Container.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)treeList1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)listBoxControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
        panelControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)checkDocsInClosing.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)checkWithObjects.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)checkNotInvoiced.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)checkIncludeDocs.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)checkSelectedPost.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)lookUpStatus.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)checkFirstRow.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)checkPrintClosing.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)checkPrintRegular.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)checkPrintDocs.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)checkPeriod.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dateTo.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dateTo.Properties.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dateFrom.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dateFrom.Properties.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)chkSkipRelated.Properties).BeginInit();
        SuspendLayout();
        // 
        // bindSrcPostNrChapter
        // 
        bindSrcPostNrChapter.DataSource = typeof(PostnrChapter);
        // 
        // dockManager1
        // 
        dockManager1.Form = this;
        dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] { dockPanel1 });
        dockManager1.TopZIndexControls.AddRange(new string[] { "DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.MenuStrip", "System.Windows.Forms.StatusStrip", "System.Windows.Forms.StatusBar", "DevExpress.XtraBars.Ribbon.RibbonStatusBar", "DevExpress.XtraBars.Ribbon.RibbonControl", "DevExpress.XtraBars.Navigation.OfficeNavigationBar", "DevExpress.XtraBars.Navigation.TileNavPane", "DevExpress.XtraBars.TabFormControl", "DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl", "DevExpress.XtraBars.ToolbarForm.ToolbarFormControl" });
        // 
        // dockPanel1
        // 
        dockPanel1.Controls.Add(dockPanel1_Container);
        dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
        dockPanel1.ID = new Guid("6d7f3098-8145-470b-abc2-c1b1b6e17764");
        resources.ApplyResources(dockPanel1, "dockPanel1");
        dockPanel1.Name = "dockPanel1";
        dockPanel1.Options.ShowCloseButton = false;
        dockPanel1.OriginalSize = new System.Drawing.Size(300, 200);
        // 
        // dockPanel1_Container
        // 
        dockPanel1_Container.Controls.Add(treeList1);
        resources.ApplyResources(dockPanel1_Container, "dockPanel1_Container");
        dockPanel1_Container.Name = "dockPanel1_Container";
        // 
        // treeList1
        // 
        treeList1.ChildListFieldName = "Children";
        treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { colCode, colName });
        treeList1.DataSource = bindSrcPostNrChapter;
        resources.ApplyResources(treeList1, "treeList1");
        treeList1.KeyFieldName = "";
        treeList1.Name = "treeList1";
        treeList1.OptionsBehavior.AllowRecursiveNodeChecking = true;
        treeList1.OptionsBehavior.Editable = false;
        treeList1.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
        treeList1.ParentFieldName = "";
        resources.ApplyResources(colCode, "colCode");
        colCode.FieldName = "Code";
        colCode.Name = "colCode";
        resources.ApplyResources(colName, "colName");
        colName.FieldName = "Name";
        colName.Name = "colName";
        // 
        // listBoxControl1
        // 
        listBoxControl1.DisplayMember = "Text";
        resources.ApplyResources(listBoxControl1, "listBoxControl1");
        listBoxControl1.Name = "listBoxControl1";
        listBoxControl1.ValueMember = "Value";
        listBoxControl1.SelectedIndexChanged += listBoxControl1_SelectedIndexChanged;
        // 
        // panelControl1
        // 
        panelControl1.Controls.Add(chkSkipRelated);
        panelControl1.Controls.Add(checkDocsInClosing);
        panelControl1.Controls.Add(checkWithObjects);
        panelControl1.Controls.Add(checkNotInvoiced);
        panelControl1.Controls.Add(checkIncludeDocs);
        panelControl1.Controls.Add(checkSelectedPost);
        panelControl1.Controls.Add(lookUpStatus);
        panelControl1.Controls.Add(labelControl3);
        panelControl1.Controls.Add(checkFirstRow);
        panelControl1.Controls.Add(checkPrintClosing);
        panelControl1.Controls.Add(labelControl1);
        panelControl1.Controls.Add(checkPrintRegular);
        panelControl1.Controls.Add(checkPrintDocs);
        panelControl1.Controls.Add(labelControl2);
        panelControl1.Controls.Add(checkPeriod);
        panelControl1.Controls.Add(dateTo);
        panelControl1.Controls.Add(dateFrom);
        resources.ApplyResources(panelControl1, "panelControl1");
        panelControl1.Name = "panelControl1";
        panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        // 
        // checkDocsInClosing
        // 
        resources.ApplyResources(checkDocsInClosing, "checkDocsInClosing");
        checkDocsInClosing.Name = "checkDocsInClosing";
        checkDocsInClosing.Properties.Caption = resources.GetString("checkDocsInClosing.Properties.Caption");
        // 
        // checkWithObjects
        // 
        resources.ApplyResources(checkWithObjects, "checkWithObjects");
        checkWithObjects.Name = "checkWithObjects";
        checkWithObjects.Properties.Caption = resources.GetString("checkWithObjects.Properties.Caption");
        // 
        // checkNotInvoiced
        // 
        resources.ApplyResources(checkNotInvoiced, "checkNotInvoiced");
        checkNotInvoiced.Name = "checkNotInvoiced";
        checkNotInvoiced.Properties.Caption = resources.GetString("checkNotInvoiced.Properties.Caption");
        // 
        // checkIncludeDocs
        // 
        resources.ApplyResources(checkIncludeDocs, "checkIncludeDocs");
        checkIncludeDocs.Name = "checkIncludeDocs";
        checkIncludeDocs.Properties.Caption = resources.GetString("checkIncludeDocs.Properties.Caption");
        // 
        // checkSelectedPost
        // 
        resources.ApplyResources(checkSelectedPost, "checkSelectedPost");
        checkSelectedPost.Name = "checkSelectedPost";
        checkSelectedPost.Properties.Caption = resources.GetString("checkSelectedPost.Properties.Caption");
        // 
        // lookUpStatus
        // 
        resources.ApplyResources(lookUpStatus, "lookUpStatus");
        lookUpStatus.Name = "lookUpStatus";
        lookUpStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("lookUpStatus.Properties.Buttons"))) });
        lookUpStatus.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpStatus.Properties.Columns"), resources.GetString("lookUpStatus.Properties.Columns1")) });
        lookUpStatus.Properties.DisplayMember = "Text";
        lookUpStatus.Properties.ShowFooter = false;
        lookUpStatus.Properties.ShowHeader = false;
        lookUpStatus.Properties.ShowLines = false;
        lookUpStatus.Properties.ShowPopupShadow = false;
        lookUpStatus.Properties.ValueMember = "Value";
        // 
        // labelControl3
        // 
        resources.ApplyResources(labelControl3, "labelControl3");
        labelControl3.Name = "labelControl3";
        // 
        // checkFirstRow
        // 
        resources.ApplyResources(checkFirstRow, "checkFirstRow");
        checkFirstRow.Name = "checkFirstRow";
        checkFirstRow.Properties.Caption = resources.GetString("checkFirstRow.Properties.Caption");
        // 
        // checkPrintClosing
        // 
        resources.ApplyResources(checkPrintClosing, "checkPrintClosing");
        checkPrintClosing.Name = "checkPrintClosing";
        checkPrintClosing.Properties.Caption = resources.GetString("checkPrintClosing.Properties.Caption");
        // 
        // labelControl1
        // 
        resources.ApplyResources(labelControl1, "labelControl1");
        labelControl1.Name = "labelControl1";
        // 
        // checkPrintRegular
        // 
        resources.ApplyResources(checkPrintRegular, "checkPrintRegular");
        checkPrintRegular.Name = "checkPrintRegular";
        checkPrintRegular.Properties.Caption = resources.GetString("checkPrintRegular.Properties.Caption");
        // 
        // checkPrintDocs
        // 
        resources.ApplyResources(checkPrintDocs, "checkPrintDocs");
        checkPrintDocs.Name = "checkPrintDocs";
        checkPrintDocs.Properties.Caption = resources.GetString("checkPrintDocs.Properties.Caption");
        // 
        // labelControl2
        // 
        resources.ApplyResources(labelControl2, "labelControl2");
        labelControl2.Name = "labelControl2";
        // 
        // checkPeriod
        // 
        resources.ApplyResources(checkPeriod, "checkPeriod");
        checkPeriod.Name = "checkPeriod";
        checkPeriod.Properties.Caption = resources.GetString("checkPeriod.Properties.Caption");
        checkPeriod.CheckedChanged += checkPeriod_CheckedChanged;
        // 
        // dateTo
        // 
        resources.ApplyResources(dateTo, "dateTo");
        dateTo.Name = "dateTo";
        dateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("dateTo.Properties.Buttons"))) });
        dateTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        // 
        // dateFrom
        // 
        resources.ApplyResources(dateFrom, "dateFrom");
        dateFrom.Name = "dateFrom";
        dateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("dateFrom.Properties.Buttons"))) });
        dateFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        // 
        // chkSkipRelated
        // 
        resources.ApplyResources(chkSkipRelated, "chkSkipRelated");
        chkSkipRelated.Name = "chkSkipRelated";
        chkSkipRelated.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
        // 
        // MeasurementView
        // 
        resources.ApplyResources(this, "$this");
        Controls.Add(listBoxControl1);
        Controls.Add(panelControl1);
        Controls.Add(dockPanel1);
        Name = "MeasurementView";
        ((System.ComponentModel.ISupportInitialize)bindSrcPostNrChapter).EndInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).EndInit();
        dockPanel1.ResumeLayout(false);
        dockPanel1_Container.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)treeList1).EndInit();
        ((System.ComponentModel.ISupportInitialize)listBoxControl1).EndInit();
        ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
        panelControl1.ResumeLayout(false);
        panelControl1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)checkDocsInClosing.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)checkWithObjects.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)checkNotInvoiced.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)checkIncludeDocs.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)checkSelectedPost.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)lookUpStatus.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)checkFirstRow.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)checkPrintClosing.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)checkPrintRegular.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)checkPrintDocs.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)checkPeriod.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dateTo.Properties.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dateTo.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dateFrom.Properties.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dateFrom.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)chkSkipRelated.Properties).EndInit();
        ResumeLayout(false);
    }

    /// <summary>
    /// Exposes the base dialog's yes/no prompt through the interface so the command can ask the
    /// user.
    /// </summary>
    bool IMeasurementView.ShowYesNoQuestion(string msg, string? title) 
        => base.ShowYesNoQuestion(msg, title);

    #endregion

    #region DialogResult Processing

    /// <summary>
    /// The Yes button is renamed and starts disabled. It becomes usable only when the selection
    /// handler picks a part-measurement report.
    /// </summary>
    private void ConfigureDialogButtons(MessageButtonCollection buttons)
    {
        // Create further per measurement -button in dialog result (pos 6 is the "yes" button):
        buttons[DialogResult.Yes].Text = ReportResources.CreatePdfPerMeasurement;
        buttons[DialogResult.Yes].Enabled = false;
        buttons[DialogResult.Yes].Width = 175;

        buttons[DialogResult.Yes].OnAsyncClick((_, _) =>
        {
            // Resetting DialogResult to None keeps the dialog open, so the user can run several
            // previews in a row.
            DialogResult = System.Windows.Forms.DialogResult.None;
            return GoAsync(pdfPerMeasurement: true);
        }).DisposeWhen(this);

        buttons[DialogResult.OK].Text = ReportResources.View;

        buttons[DialogResult.OK].OnAsyncClick((_, _) =>
        {
            DialogResult = System.Windows.Forms.DialogResult.None;
            return GoAsync(pdfPerMeasurement: false);
        }).DisposeWhen(this);
    }
    #endregion
}
