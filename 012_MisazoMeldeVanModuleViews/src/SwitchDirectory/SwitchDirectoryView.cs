/*
 * A dialog that shows tenants in a read-only grid and reports whether the user picked a different
 * one. The presenter binds rows through Tenants and then calls SelectTenant, which records the
 * current tenant id. The OK button compares the focused row against that id. Loading runs through
 * the command's ready hook under a progress bar, and the grid is refreshed afterwards.
 */
using System;
using System.Drawing;
using DevExpress.XtraRichEdit;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Module.Views.SwitchDirectory.Models;

namespace Misazo.MeldeVan.Module.Views.SwitchDirectory;

[Localization(id: "1a9fcc00-1183-44e7-9ea9-aafe0a29a6ef")]
public class SwitchDirectoryView : MeldeVanDialog, ISwitchDirectoryView
{
    private ISwitchDirectoryViewCommand _command;
    /// <summary>
    /// This is the tenant id given to SelectTenant, and it is the baseline the OK button compares
    /// against.
    /// </summary>
    private Guid _tenantId;
    public void WithCommand(ISwitchDirectoryViewCommand command)
    {
        _command = command;
    }

    public System.Collections.Generic.List<Tenant> Tenants
    {
        // The designer sets the binding source to the Tenant type, so this returns null until a
        // list is assigned.
        get => bindSrcTenant.DataSource as System.Collections.Generic.List<Tenant>;
        set => bindSrcTenant.DataSource = value;
    }

    public Tenant CurrentTenant => bindSrcTenant.Current as Tenant;

    /// <summary>
    /// When minimalView is true, only OK is created and the close box is hidden, so no Cancel
    /// button or close box is offered.
    /// </summary>
    public SwitchDirectoryView(ISwitchDirectoryViewCommand command, bool minimalView = false)
    {
        _command = command;

        InitializeComponent();

        Caption = Resources.ActiveDirectory;

        var resultButtons = new System.Collections.Generic.List<DialogResult> {DialogResult.OK};
        if (!minimalView)
            resultButtons.Add(DialogResult.Cancel);

        CreateButtons(resultButtons.ToArray(), buttons =>
        {
            buttons[DialogResult.OK].Text = Resources.Select;
            buttons[DialogResult.OK].Click += btnSwitch_Click;
        });

        CloseBox = !minimalView;
    }

    protected override async Task ViewReadyAsync()
    {
        await WithProgressBarAsync(_command.ViewReadyAsync);
        grdvTenants.RefreshData();
    }
    private void btnSwitch_Click(object sender, EventArgs e)
    {
        var selected = grdvTenants.GetRow(grdvTenants.FocusedRowHandle) as Tenant;

        // For example, with current tenant A, a focused row A gives Cancel and a focused row B
        // gives OK. With no focused row, selected is null, the comparison is false, and the result
        // is OK.
        DialogResult = _tenantId == selected?.Id ? DialogResult.Cancel : DialogResult.OK;

        Close();
    }
    public void SelectTenant(Guid tenantId)
    {
        _tenantId = tenantId;

        // Tenants must already be bound, since this searches the grid rows by their Id field.
        var rowHandle = grdvTenants.LocateByValue("Id", tenantId);

        grdvTenants.FocusedRowHandle = rowHandle;
        grdvTenants.SelectRow(rowHandle);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(SwitchDirectoryView));
            this.bindSrcTenant = new System.Windows.Forms.BindingSource(this.components);
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.grdvTenants = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemRichTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcTenant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvTenants)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // bindSrcTenant
            // 
            this.bindSrcTenant.DataSource = typeof(Misazo.MeldeVan.Module.Views.SwitchDirectory.Models.Tenant);
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bindSrcTenant;
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.grdvTenants;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemRichTextEdit1});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvTenants});
            // 
            // grdvTenants
            // 
            this.grdvTenants.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colDescription2});
            this.grdvTenants.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.grdvTenants.GridControl = this.gridControl1;
            this.grdvTenants.Name = "grdvTenants";
            this.grdvTenants.OptionsBehavior.Editable = false;
            this.grdvTenants.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdvTenants.OptionsView.RowAutoHeight = true;
            this.grdvTenants.OptionsView.ShowColumnHeaders = false;
            this.grdvTenants.OptionsView.ShowGroupPanel = false;
            this.grdvTenants.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.grdvTenants.OptionsView.ShowIndicator = false;
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.ReadOnly = true;
            // 
            // colDescription2
            // 
            resources.ApplyResources(this.colDescription2, "colDescription2");
            this.colDescription2.ColumnEdit = this.repositoryItemRichTextEdit1;
            this.colDescription2.FieldName = "HtmlDescription";
            this.colDescription2.Name = "colDescription2";
            // 
            // repositoryItemRichTextEdit1
            // 
            this.repositoryItemRichTextEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemRichTextEdit1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.repositoryItemRichTextEdit1.DocumentFormat = DevExpress.XtraRichEdit.DocumentFormat.Html;
            this.repositoryItemRichTextEdit1.Name = "repositoryItemRichTextEdit1";
            this.repositoryItemRichTextEdit1.ReadOnly = true;
            this.repositoryItemRichTextEdit1.ShowCaretInReadOnly = false;
            // 
            // SwitchDirectoryView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gridControl1);
            this.Name = "SwitchDirectoryView";
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcTenant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvTenants)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.BindingSource bindSrcTenant;
    private DevExpress.XtraGrid.GridControl gridControl1;
    private DevExpress.XtraGrid.Views.Grid.GridView grdvTenants;
    private DevExpress.XtraGrid.Columns.GridColumn colName;
    private DevExpress.XtraGrid.Columns.GridColumn colDescription2;
    private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit repositoryItemRichTextEdit1;

    #region IView Members

    /// <summary>
    /// These explicit IView members forward to the form's own properties and methods.
    /// </summary>
    Size IView.Size => Size;

    int IView.Width { get => Width; set => Width = value; }

    int IView.Height { get => Height; set => Height = value; }

    bool IView.IsViewReady => IsViewReady;

    void IView.CreateControl() => CreateControl();

    void IView.DisposeWith(IDisposable[] disposables) => DisposeWith(disposables: disposables);

    #endregion
}
