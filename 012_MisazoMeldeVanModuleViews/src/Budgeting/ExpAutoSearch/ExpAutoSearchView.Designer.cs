namespace Misazo.MeldeVan.Module.Views.Budgeting.ExpAutoSearch;

partial class ExpAutoSearchView
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        bindSrcProjects = new System.Windows.Forms.BindingSource(components);
        bindSrcBudgets = new System.Windows.Forms.BindingSource(components);
        bindSrcCalculations = new System.Windows.Forms.BindingSource(components);
        barManager1 = new DevExpress.XtraBars.BarManager(components);
        bar1 = new DevExpress.XtraBars.Bar();
        barEditProject = new DevExpress.XtraBars.BarEditItem();
        repositoryItemProjects = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        btnApply = new DevExpress.XtraBars.BarButtonItem();
        barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        splitChapters = new DevExpress.XtraEditors.SplitContainerControl();
        splitPosts = new DevExpress.XtraEditors.SplitContainerControl();
        gridBudgets = new DevExpress.XtraGrid.GridControl();
        gridViewBudgets = new Controls.GridView();
        colProjectName = new DevExpress.XtraGrid.Columns.GridColumn();
        colPostNr = new DevExpress.XtraGrid.Columns.GridColumn();
        colWorkCode = new DevExpress.XtraGrid.Columns.GridColumn();
        colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
        colUnitName = new DevExpress.XtraGrid.Columns.GridColumn();
        colUnitCost = new DevExpress.XtraGrid.Columns.GridColumn();
        gridCalculations = new DevExpress.XtraGrid.GridControl();
        gridViewCalculations = new Controls.GridView();
        colResourceName = new DevExpress.XtraGrid.Columns.GridColumn();
        colFormula = new DevExpress.XtraGrid.Columns.GridColumn();
        colUnitQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
        colLossPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        colResourceSelfCost = new DevExpress.XtraGrid.Columns.GridColumn();
        colCalculationGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
        ((System.ComponentModel.ISupportInitialize)bindSrcProjects).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcBudgets).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCalculations).BeginInit();
        ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemProjects).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitChapters).BeginInit();
        splitChapters.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitPosts).BeginInit();
        splitPosts.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)gridBudgets).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridViewBudgets).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridCalculations).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridViewCalculations).BeginInit();
        SuspendLayout();
        // 
        // bindSrcProjects
        // 
        bindSrcProjects.DataSource = typeof(Misazo.MeldeVan.Application.Project.Query.ProjectLookupItem);
        // 
        // bindSrcBudgets
        // 
        bindSrcBudgets.DataSource = typeof(Misazo.MeldeVan.Application.Budget.Models.BudgetExperience);
        // 
        // bindSrcCalculations
        // 
        bindSrcCalculations.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.ExperienceCalculation);
        // 
        // barManager1
        // 
        barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar1 });
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.Form = this;
        barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { barEditProject, btnApply });
        barManager1.MaxItemId = 2;
        barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemProjects });
        // 
        // bar1
        // 
        bar1.BarName = "Custom 2";
        bar1.DockCol = 0;
        bar1.DockRow = 0;
        bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barEditProject), new DevExpress.XtraBars.LinkPersistInfo(btnApply) });
        bar1.OptionsBar.AllowQuickCustomization = false;
        bar1.OptionsBar.DisableClose = true;
        bar1.OptionsBar.DisableCustomization = true;
        bar1.OptionsBar.DrawDragBorder = false;
        bar1.OptionsBar.UseWholeRow = true;
        bar1.Text = Misazo.MeldeVan.Module.Properties.Resources.Tools;
        // 
        // barEditProject
        // 
        barEditProject.Caption = Misazo.MeldeVan.Module.Properties.Resources.Project;
        barEditProject.Edit = repositoryItemProjects;
        barEditProject.Id = 0;
        barEditProject.Name = "barEditProject";
        barEditProject.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
        // 
        // repositoryItemProjects
        // 
        repositoryItemProjects.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        repositoryItemProjects.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Number", Misazo.MeldeVan.Module.Properties.Resources.TypeNumber), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", Misazo.MeldeVan.Module.Properties.Resources.Name) });
        repositoryItemProjects.DataSource = bindSrcProjects;
        repositoryItemProjects.DisplayMember = "Name";
        repositoryItemProjects.Name = "repositoryItemProjects";
        repositoryItemProjects.ValueMember = "Id";
        // 
        // btnApply
        // 
        btnApply.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
        btnApply.Caption = Misazo.MeldeVan.Module.Properties.Resources.Apply2;
        btnApply.Enabled = false;
        btnApply.Id = 1;
        btnApply.Name = "btnApply";
        // 
        // barDockControlTop
        // 
        barDockControlTop.CausesValidation = false;
        barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
        barDockControlTop.Manager = barManager1;
        // 
        // barDockControlBottom
        // 
        barDockControlBottom.CausesValidation = false;
        barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        barDockControlBottom.Manager = barManager1;
        // 
        // barDockControlLeft
        // 
        barDockControlLeft.CausesValidation = false;
        barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
        barDockControlLeft.Manager = barManager1;
        // 
        // barDockControlRight
        // 
        barDockControlRight.CausesValidation = false;
        barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
        barDockControlRight.Manager = barManager1;
        // 
        // splitChapters
        // 
        splitChapters.Dock = System.Windows.Forms.DockStyle.Fill;
        splitChapters.Horizontal = false;
        splitChapters.Name = "splitChapters";
        splitChapters.Panel1.Text = "Panel1";
        splitChapters.Panel2.Controls.Add(splitPosts);
        splitChapters.Panel2.Text = "Panel2";
        splitChapters.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel2;
        splitChapters.SplitterPosition = 180;
        splitChapters.TabIndex = 0;
        // 
        // splitPosts
        // 
        splitPosts.Dock = System.Windows.Forms.DockStyle.Fill;
        splitPosts.Horizontal = false;
        splitPosts.Name = "splitPosts";
        splitPosts.Panel1.Controls.Add(gridBudgets);
        splitPosts.Panel1.Text = "Panel1";
        splitPosts.Panel2.Controls.Add(gridCalculations);
        splitPosts.Panel2.Text = "Panel2";
        splitPosts.SplitterPosition = 250;
        splitPosts.TabIndex = 0;
        // 
        // gridBudgets
        // 
        gridBudgets.DataSource = bindSrcBudgets;
        gridBudgets.Dock = System.Windows.Forms.DockStyle.Fill;
        gridBudgets.MainView = gridViewBudgets;
        gridBudgets.MenuManager = barManager1;
        gridBudgets.Name = "gridBudgets";
        gridBudgets.TabIndex = 0;
        gridBudgets.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewBudgets });
        // 
        // gridViewBudgets
        // 
        gridViewBudgets.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colProjectName, colPostNr, colWorkCode, colQuantity, colUnitName, colUnitCost });
        gridViewBudgets.GridControl = gridBudgets;
        gridViewBudgets.Name = "gridViewBudgets";
        gridViewBudgets.OptionsBehavior.Editable = false;
        gridViewBudgets.OptionsDetail.EnableMasterViewMode = false;
        gridViewBudgets.OptionsSelection.MultiSelect = true;
        gridViewBudgets.OptionsView.ShowGroupPanel = false;
        // 
        // colProjectName
        // 
        colProjectName.Caption = Misazo.MeldeVan.Module.Properties.Resources.Project;
        colProjectName.FieldName = "ProjectName";
        colProjectName.Name = "colProjectName";
        colProjectName.VisibleIndex = 0;
        // 
        // colPostNr
        // 
        colPostNr.Caption = Misazo.MeldeVan.Module.Properties.Resources.PostNr;
        colPostNr.FieldName = "PostNr";
        colPostNr.Name = "colPostNr";
        colPostNr.VisibleIndex = 1;
        // 
        // colWorkCode
        // 
        colWorkCode.Caption = Misazo.MeldeVan.Module.Properties.Resources.WorkCode;
        colWorkCode.FieldName = "WorkCode";
        colWorkCode.Name = "colWorkCode";
        colWorkCode.VisibleIndex = 2;
        // 
        // colQuantity
        // 
        colQuantity.Caption = Misazo.MeldeVan.Module.Properties.Resources.Quantity;
        colQuantity.DisplayFormat.FormatString = "n2";
        colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colQuantity.FieldName = "Quantity";
        colQuantity.Name = "colQuantity";
        colQuantity.VisibleIndex = 3;
        // 
        // colUnitName
        // 
        colUnitName.Caption = Misazo.MeldeVan.Module.Properties.Resources.UnitName;
        colUnitName.FieldName = "UnitName";
        colUnitName.Name = "colUnitName";
        colUnitName.VisibleIndex = 4;
        // 
        // colUnitCost
        // 
        colUnitCost.Caption = Misazo.MeldeVan.Module.Properties.Resources.UnitCost;
        colUnitCost.DisplayFormat.FormatString = "n2";
        colUnitCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colUnitCost.FieldName = "UnitCost";
        colUnitCost.Name = "colUnitCost";
        colUnitCost.VisibleIndex = 5;
        // 
        // gridCalculations
        // 
        gridCalculations.DataSource = bindSrcCalculations;
        gridCalculations.Dock = System.Windows.Forms.DockStyle.Fill;
        gridCalculations.MainView = gridViewCalculations;
        gridCalculations.MenuManager = barManager1;
        gridCalculations.Name = "gridCalculations";
        gridCalculations.TabIndex = 0;
        gridCalculations.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewCalculations });
        // 
        // gridViewCalculations
        // 
        gridViewCalculations.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colResourceName, colFormula, colUnitQuantity, colLossPercent, colResourceSelfCost, colCalculationGroupName });
        gridViewCalculations.GridControl = gridCalculations;
        gridViewCalculations.Name = "gridViewCalculations";
        gridViewCalculations.OptionsBehavior.Editable = false;
        gridViewCalculations.OptionsDetail.EnableMasterViewMode = false;
        gridViewCalculations.OptionsView.ShowGroupPanel = false;
        // 
        // colResourceName
        // 
        colResourceName.Caption = Misazo.MeldeVan.Module.Properties.Resources.Resource;
        colResourceName.FieldName = "ResourceName";
        colResourceName.Name = "colResourceName";
        colResourceName.VisibleIndex = 0;
        // 
        // colFormula
        // 
        colFormula.Caption = Misazo.MeldeVan.Module.Properties.Resources.Formula;
        colFormula.FieldName = "Formula";
        colFormula.Name = "colFormula";
        colFormula.VisibleIndex = 1;
        // 
        // colUnitQuantity
        // 
        colUnitQuantity.Caption = Misazo.MeldeVan.Module.Properties.Resources.Quantity;
        colUnitQuantity.DisplayFormat.FormatString = "n2";
        colUnitQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colUnitQuantity.FieldName = "UnitQuantity";
        colUnitQuantity.Name = "colUnitQuantity";
        colUnitQuantity.VisibleIndex = 2;
        // 
        // colLossPercent
        // 
        colLossPercent.Caption = Misazo.MeldeVan.Module.Properties.Resources.LossPercent;
        colLossPercent.DisplayFormat.FormatString = "n2";
        colLossPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colLossPercent.FieldName = "LossPercent";
        colLossPercent.Name = "colLossPercent";
        colLossPercent.VisibleIndex = 3;
        // 
        // colResourceSelfCost
        // 
        colResourceSelfCost.Caption = Misazo.MeldeVan.Module.Properties.Resources.UnitCost;
        colResourceSelfCost.DisplayFormat.FormatString = "n2";
        colResourceSelfCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colResourceSelfCost.FieldName = "ResourceSelfCost";
        colResourceSelfCost.Name = "colResourceSelfCost";
        colResourceSelfCost.VisibleIndex = 4;
        // 
        // colCalculationGroupName
        // 
        colCalculationGroupName.Caption = Misazo.MeldeVan.Module.Properties.Resources.CalculationGroup;
        colCalculationGroupName.FieldName = "CalculationGroupName";
        colCalculationGroupName.Name = "colCalculationGroupName";
        colCalculationGroupName.VisibleIndex = 5;
        // 
        // ExpAutoSearchView
        // 
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(splitChapters);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Name = "ExpAutoSearchView";
        Size = new System.Drawing.Size(350, 600);
        ((System.ComponentModel.ISupportInitialize)bindSrcProjects).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcBudgets).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcCalculations).EndInit();
        ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemProjects).EndInit();
        ((System.ComponentModel.ISupportInitialize)splitChapters).EndInit();
        splitChapters.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitPosts).EndInit();
        splitPosts.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)gridBudgets).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridViewBudgets).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridCalculations).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridViewCalculations).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private System.Windows.Forms.BindingSource bindSrcProjects;
    private System.Windows.Forms.BindingSource bindSrcBudgets;
    private System.Windows.Forms.BindingSource bindSrcCalculations;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarEditItem barEditProject;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemProjects;
    private DevExpress.XtraBars.BarButtonItem btnApply;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraEditors.SplitContainerControl splitChapters;
    private DevExpress.XtraEditors.SplitContainerControl splitPosts;
    private DevExpress.XtraGrid.GridControl gridBudgets;
    private Controls.GridView gridViewBudgets;
    private DevExpress.XtraGrid.Columns.GridColumn colProjectName;
    private DevExpress.XtraGrid.Columns.GridColumn colPostNr;
    private DevExpress.XtraGrid.Columns.GridColumn colWorkCode;
    private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
    private DevExpress.XtraGrid.Columns.GridColumn colUnitName;
    private DevExpress.XtraGrid.Columns.GridColumn colUnitCost;
    private DevExpress.XtraGrid.GridControl gridCalculations;
    private Controls.GridView gridViewCalculations;
    private DevExpress.XtraGrid.Columns.GridColumn colResourceName;
    private DevExpress.XtraGrid.Columns.GridColumn colFormula;
    private DevExpress.XtraGrid.Columns.GridColumn colUnitQuantity;
    private DevExpress.XtraGrid.Columns.GridColumn colLossPercent;
    private DevExpress.XtraGrid.Columns.GridColumn colResourceSelfCost;
    private DevExpress.XtraGrid.Columns.GridColumn colCalculationGroupName;
}
