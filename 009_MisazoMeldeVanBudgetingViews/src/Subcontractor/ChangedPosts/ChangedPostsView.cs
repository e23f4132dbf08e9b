/*
 * Shows the changed rows of a tender in a banded grid, each tender value paired with the value of
 * its linked budget, and lets the user tick rows, accept them, or print them. SetTender tells the
 * command about the tender and binds only the rows flagged as changed. Ticking rows, either one by
 * one or through the header checkbox, enables Accept. Accept confirms through a dialog, sends the
 * ticked rows to the command, then raises Accepted. The custom post-number sort is attached only
 * after ViewReadyAsync has loaded the comparer it depends on.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Budgeting.Views.Subcontractor.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor.ChangedPosts;

[Localization("dd7f36bf-141f-4331-9423-ddb399786f98")]
public class ChangedPostsView : UserControlEx, IChangedPostsView
{
	#region IView

	Size IView.Size => Size;
	int IView.Width { get => Width; set => Width = value; }
	int IView.Height { get => Height; set => Height = value; }
	bool IView.IsViewReady => IsViewReady;
	void IView.CreateControl() => base.CreateControl();
	void IView.DisposeWith(IDisposable[] disposables) => base.DisposeWith(disposables);

	#endregion

	#region IViewWithCommand

	private IChangedPostsViewCommand _command;

	public void WithCommand(IChangedPostsViewCommand command)
		=> _command = command;

	#endregion

	#region Properties

	/// <summary>
	/// Until a list has been assigned, the binding source holds typeof(TenderBudget), so the getter
	/// returns a new empty list on each read. The setter rebinds the grid, disables Accept whatever
	/// the new rows' Selected values are, and refits the column widths.
	/// </summary>
	private List<TenderBudget> TenderBudgets
	{
		get => bindSrcTenderBudget.DataSource as List<TenderBudget>
			   ?? [];
		set
		{
			bindSrcTenderBudget.DataSource = value!;
			btnAccept.Enabled = false;
			bgvChangedPosts.BestFitColumns();
		}
	}

	#endregion

	#region Events

	public event EventHandler Accepted = delegate { };

	#endregion

	#region Fields

	/// <summary>
	/// Stays null until ViewReadyAsync finishes.
	/// </summary>
	private BudgetComparer? _budgetComparer;

	#endregion

	#region Constructors

	public ChangedPostsView(ILayoutManager layoutManager, IChangedPostsViewCommand command)
	{
		_command = command;
		InitializeComponent();
		layoutManager.ApplyLayout(bgvChangedPosts);
		btnAccept.OnAsyncItemClick(btnAccept_ItemClickAsync, false);
		btnPrint.OnAsyncItemClick(btnPrint_ItemClickAsync, true);
	}

	#endregion

	/// <summary>
	/// The sort handler is attached after the await, so CustomColumnSort never runs with a null
	/// comparer. Until then, the grid's own sorting applies.
	/// </summary>
	protected override async Task ViewReadyAsync()
	{
		_budgetComparer = await _command.GetBudgetComparerAsync();
		bgvChangedPosts.CustomColumnSort += bgvChangedPosts_CustomColumnSort;
	}

	#region Event Handling

	private async Task btnAccept_ItemClickAsync(object sender, ItemClickEventArgs e)
	{
		using AcceptPostsConfirm dlg = new();
		if (dlg.Show() == DialogResult.OK)
		{
			// Only rows with Selected set are sent, together with the dialog's UpdatePosts choice.
			// Accepted is raised only after the review finishes, and only when the dialog returns
			// OK.
			await _command.ReviewTenderBudgetsAsync(TenderBudgets.FindAll(p => p.Selected), dlg.UpdatePosts);
			Accepted.Invoke(this, EventArgs.Empty);
		}
	}

	private Task btnPrint_ItemClickAsync(object sender, ItemClickEventArgs e)
		=> _command.PrintAsync(TenderBudgets);

	private void repositorySelected_CheckedChanged(object sender, EventArgs e)
	{
		// PostEditor commits the new checkbox value to the row before Any reads Selected;
		// otherwise the old value would be seen. ResetBindings then repaints the grid, including
		// the header checkbox, which is drawn from All.
		bgvChangedPosts.PostEditor();
		btnAccept.Enabled = TenderBudgets.Any(p => p.Selected);
		bindSrcTenderBudget.ResetBindings(false);
	}

	private void bgvChangedPosts_Click(object sender, EventArgs e)
	{
		BandedGridHitInfo hitInfo = bgvChangedPosts.CalcHitInfo(bgvChangedPosts.GridControl.PointToClient(Control.MousePosition));
		// A click on the Selected header toggles all rows: if every row is ticked, all are
		// cleared, otherwise all are ticked. For example, with 2 of 3 ticked, all 3 become ticked
		// and Accept is enabled. With no rows, All is true, so nothing changes and Accept is
		// disabled.
		if (hitInfo.InColumn && hitInfo.Column == colSelected)
		{
			var selected = TenderBudgets.All(p => p.Selected);
			TenderBudgets.ForEach(p => p.Selected = !selected);
			btnAccept.Enabled = !selected;
			bindSrcTenderBudget.ResetBindings(false);
		}
	}

	private void bgvChangedPosts_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
	{
		if (e.Column != colSelected)
		{
			return;
		}

		// The caption and inner elements are cleared so only the header background is drawn. A
		// check edit is then painted over it, checked when All is true, which includes an empty
		// list.
		e.Info.Caption = string.Empty;
		e.Info.InnerElements.Clear();
		e.Painter.DrawObject(e.Info);

		var vi = repositorySelected.CreateViewInfo();
		var pa = repositorySelected.CreatePainter();
		vi.EditValue = TenderBudgets.All(p => p.Selected);
		vi.Bounds = e.Bounds;
		vi.CalcViewInfo(e.Cache.Graphics);
		ControlGraphicsInfoArgs args = new(vi, e.Cache, e.Bounds);
		pa.Draw(args);
		e.Handled = true;
	}

	private void bgvChangedPosts_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
	{
		// Rows with a negative handle do not map to a TenderBudget through GetRow, so they keep
		// the default drawing.
		if (e.RowHandle < 0)
		{
			return;
		}

		var row = (TenderBudget)bgvChangedPosts.GetRow(e.RowHandle);
		// Both columns of a pair are marked when the tender value differs from the budget value.
		// If Budget is null, the budget side is null, so any non-null tender value counts as
		// changed. Descriptions are compared by Rtf but shown as Plain, so a difference in
		// formatting alone still marks the cell.
		if (((e.Column == colBudgetPostNr || e.Column == colPostNr) && row.PostNr != row.Budget?.PostNr) ||
			((e.Column == colWorkCode || e.Column == colBudgetWorkCode) && row.WorkCode != row.Budget?.WorkCode) ||
			((e.Column == colDescription || e.Column == colBudgetDescription) && row.DescriptionText?.Rtf != row.Budget?.DescriptionText?.Rtf) ||
			((e.Column == colRequestedUnit || e.Column == colBudgetUnit) && row.RequestedUnitName != row.Budget?.UnitName) ||
			((e.Column == colRequestedQuantity || e.Column == colBudgetQuantity) && row.RequestedQuantity != row.Budget?.Quantity))
		{
			// Fills a blue triangle in the top-left corner with 6-pixel legs from (X-1, Y-1).
			// Because Handled suppresses default drawing, the text is drawn here, inset by 3 px on
			// each side and 2 px at the top, and aligned to the top.
			var o = e.Bounds.Location.X - 1;
			var v = e.Bounds.Location.Y - 1;
			Point[] points = [new(o, v), new(o + 6, v), new(o, v + 6)];
			e.Cache.FillPolygon(points, Color.Blue);

			var bounds = e.Bounds;
			bounds.Y += 2;
			bounds.Height -= 3;
			bounds.X += 3;
			bounds.Width -= 6;
			var string_format = e.Appearance.GetStringFormat();
			string_format.LineAlignment = StringAlignment.Near;
			e.Cache.DrawString(e.DisplayText, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), bounds, string_format);
			e.Handled = true;
		}
	}

	private void bgvChangedPosts_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
	{
		// Both post-number columns sort by comparing the linked Budget objects, not the row's own
		// PostNr. If either row has no Budget, Handled stays false and the grid's default
		// comparison is used.
		if (e.Column == colPostNr || e.Column == colBudgetPostNr)
		{
			var budget1 = (e.RowObject1 as TenderBudget)?.Budget;
			var budget2 = (e.RowObject2 as TenderBudget)?.Budget;
			if (budget1 != null && budget2 != null)
			{
				e.Result = _budgetComparer!.Compare(budget1, budget2);
				e.Handled = true;
			}
		}
	}

	#endregion

	#region IChangedPostsView

	public void SetTender(Tender tender)
	{
		_command.TenderChanged(tender);
		// The command is told first. A null tender gives an empty list.
		TenderBudgets = tender?.TenderBudget.FindAll(p => p.IsChanged) ?? [];
	}

	public bool HasTenderBudgets() => TenderBudgets.Count != 0;

	#endregion

	#region Designer

	private IContainer components;

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null)) components.Dispose();
		base.Dispose(disposing);
	}

	/// <summary>
	/// Each band pairs a tender column with its Budget.* counterpart. Both post-number columns use
	/// custom sort mode, with an initial ascending sort on colPostNr.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(ChangedPostsView));
		barManager1 = new BarManager(components);
		bar1 = new Bar();
		btnPrint = new BarButtonItem();
		btnAccept = new BarButtonItem();
		barDockControlTop = new BarDockControl();
		barDockControlBottom = new BarDockControl();
		barDockControlLeft = new BarDockControl();
		barDockControlRight = new BarDockControl();
		gcChangedPosts = new DevExpress.XtraGrid.GridControl();
		bindSrcTenderBudget = new BindingSource(components);
		bgvChangedPosts = new Misazo.MeldeVan.Controls.BandedGridView();
		gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
		colSelected = new BandedGridColumn();
		repositorySelected = new RepositoryItemCheckEdit();
		gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
		colPostNr = new BandedGridColumn();
		colBudgetPostNr = new BandedGridColumn();
		gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
		colWorkCode = new BandedGridColumn();
		colBudgetWorkCode = new BandedGridColumn();
		gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
		colDescription = new BandedGridColumn();
		colBudgetDescription = new BandedGridColumn();
		gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
		colRequestedQuantity = new BandedGridColumn();
		colBudgetQuantity = new BandedGridColumn();
		gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
		colRequestedUnit = new BandedGridColumn();
		colBudgetUnit = new BandedGridColumn();
		((ISupportInitialize)barManager1).BeginInit();
		((ISupportInitialize)gcChangedPosts).BeginInit();
		((ISupportInitialize)bindSrcTenderBudget).BeginInit();
		((ISupportInitialize)bgvChangedPosts).BeginInit();
		((ISupportInitialize)repositorySelected).BeginInit();
		SuspendLayout();
		// 
		// barManager1
		// 
		barManager1.Bars.AddRange([bar1]);
		barManager1.DockControls.Add(barDockControlTop);
		barManager1.DockControls.Add(barDockControlBottom);
		barManager1.DockControls.Add(barDockControlLeft);
		barManager1.DockControls.Add(barDockControlRight);
		barManager1.Form = this;
		barManager1.Items.AddRange([btnPrint, btnAccept]);
		barManager1.MaxItemId = 2;
		// 
		// bar1
		// 
		bar1.BarItemHorzIndent = 10;
		bar1.BarName = "Custom 2";
		bar1.DockCol = 0;
		bar1.DockRow = 0;
		bar1.DockStyle = BarDockStyle.Top;
		bar1.LinksPersistInfo.AddRange([new LinkPersistInfo(btnPrint), new LinkPersistInfo(btnAccept)]);
		bar1.OptionsBar.AllowQuickCustomization = false;
		bar1.OptionsBar.DisableClose = true;
		bar1.OptionsBar.DisableCustomization = true;
		bar1.OptionsBar.DrawDragBorder = false;
		bar1.OptionsBar.UseWholeRow = true;
		resources.ApplyResources(bar1, "bar1");
		// 
		// btnPrint
		// 
		resources.ApplyResources(btnPrint, "btnPrint");
		btnPrint.Id = 0;
		btnPrint.ImageOptions.Image = (Image)resources.GetObject("btnPrint.ImageOptions.Image");
		btnPrint.ImageOptions.LargeImage = (Image)resources.GetObject("btnPrint.ImageOptions.LargeImage");
		btnPrint.Name = "btnPrint";
		btnPrint.PaintStyle = BarItemPaintStyle.CaptionGlyph;
		// 
		// btnAccept
		// 
		resources.ApplyResources(btnAccept, "btnAccept");
		btnAccept.Enabled = false;
		btnAccept.Id = 1;
		btnAccept.Name = "btnAccept";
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
		// gcChangedPosts
		// 
		gcChangedPosts.DataSource = bindSrcTenderBudget;
		resources.ApplyResources(gcChangedPosts, "gcChangedPosts");
		gcChangedPosts.MainView = bgvChangedPosts;
		gcChangedPosts.MenuManager = barManager1;
		gcChangedPosts.Name = "gcChangedPosts";
		gcChangedPosts.RepositoryItems.AddRange([repositorySelected]);
		gcChangedPosts.ViewCollection.AddRange([bgvChangedPosts]);
		// 
		// bindSrcTenderBudget
		// 
		bindSrcTenderBudget.DataSource = typeof(TenderBudget);
		// 
		// bgvChangedPosts
		// 
		bgvChangedPosts.Bands.AddRange([gridBand3, gridBand1, gridBand2, gridBand4, gridBand6, gridBand5]);
		bgvChangedPosts.Columns.AddRange([colSelected, colPostNr, colBudgetPostNr, colWorkCode, colBudgetWorkCode,
			colDescription, colBudgetDescription, colRequestedUnit, colBudgetUnit,
			colRequestedQuantity, colBudgetQuantity]);
		bgvChangedPosts.GridControl = gcChangedPosts;
		bgvChangedPosts.Name = "bgvChangedPosts";
		bgvChangedPosts.OptionsDetail.EnableMasterViewMode = false;
		bgvChangedPosts.OptionsView.ShowGroupPanel = false;
		bgvChangedPosts.SortInfo.AddRange([new GridColumnSortInfo(colPostNr, ColumnSortOrder.Ascending)]);
		bgvChangedPosts.CustomDrawColumnHeader += bgvChangedPosts_CustomDrawColumnHeader;
		bgvChangedPosts.CustomDrawCell += bgvChangedPosts_CustomDrawCell;
		bgvChangedPosts.Click += bgvChangedPosts_Click;
		// 
		// gridBand3
		// 
		gridBand3.AppearanceHeader.Options.UseTextOptions = true;
		gridBand3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		resources.ApplyResources(gridBand3, "gridBand3");
		gridBand3.Columns.Add(colSelected);
		gridBand3.OptionsBand.FixedWidth = true;
		gridBand3.VisibleIndex = 0;
		// 
		// colSelected
		// 
		colSelected.ColumnEdit = repositorySelected;
		colSelected.FieldName = "Selected";
		colSelected.Name = "colSelected";
		colSelected.OptionsColumn.FixedWidth = true;
		colSelected.OptionsColumn.ShowCaption = false;
		resources.ApplyResources(colSelected, "colSelected");
		// 
		// repositorySelected
		// 
		resources.ApplyResources(repositorySelected, "repositorySelected");
		repositorySelected.Name = "repositorySelected";
		repositorySelected.CheckedChanged += repositorySelected_CheckedChanged;
		// 
		// gridBand1
		// 
		resources.ApplyResources(gridBand1, "gridBand1");
		gridBand1.Columns.Add(colPostNr);
		gridBand1.Columns.Add(colBudgetPostNr);
		gridBand1.VisibleIndex = 1;
		// 
		// colPostNr
		// 
		colPostNr.AppearanceCell.BackColor = (Color)resources.GetObject("colPostNr.AppearanceCell.BackColor");
		colPostNr.AppearanceCell.Options.UseBackColor = true;
		resources.ApplyResources(colPostNr, "colPostNr");
		colPostNr.FieldName = "PostNr";
		colPostNr.MinWidth = 70;
		colPostNr.Name = "colPostNr";
		colPostNr.OptionsColumn.AllowEdit = false;
		colPostNr.OptionsColumn.ReadOnly = true;
		colPostNr.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
		// 
		// colBudgetPostNr
		// 
		colBudgetPostNr.AppearanceCell.BackColor = (Color)resources.GetObject("colBudgetPostNr.AppearanceCell.BackColor");
		colBudgetPostNr.AppearanceCell.Options.UseBackColor = true;
		resources.ApplyResources(colBudgetPostNr, "colBudgetPostNr");
		colBudgetPostNr.FieldName = "Budget.PostNr";
		colBudgetPostNr.MinWidth = 70;
		colBudgetPostNr.Name = "colBudgetPostNr";
		colBudgetPostNr.OptionsColumn.AllowEdit = false;
		colBudgetPostNr.OptionsColumn.ReadOnly = true;
		colBudgetPostNr.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
		// 
		// gridBand2
		// 
		resources.ApplyResources(gridBand2, "gridBand2");
		gridBand2.Columns.Add(colWorkCode);
		gridBand2.Columns.Add(colBudgetWorkCode);
		gridBand2.VisibleIndex = 2;
		// 
		// colWorkCode
		// 
		colWorkCode.AppearanceCell.BackColor = (Color)resources.GetObject("colWorkCode.AppearanceCell.BackColor");
		colWorkCode.AppearanceCell.Options.UseBackColor = true;
		resources.ApplyResources(colWorkCode, "colWorkCode");
		colWorkCode.FieldName = "WorkCode";
		colWorkCode.MinWidth = 70;
		colWorkCode.Name = "colWorkCode";
		colWorkCode.OptionsColumn.AllowEdit = false;
		colWorkCode.OptionsColumn.ReadOnly = true;
		// 
		// colBudgetWorkCode
		// 
		colBudgetWorkCode.AppearanceCell.BackColor = (Color)resources.GetObject("colBudgetWorkCode.AppearanceCell.BackColor");
		colBudgetWorkCode.AppearanceCell.Options.UseBackColor = true;
		resources.ApplyResources(colBudgetWorkCode, "colBudgetWorkCode");
		colBudgetWorkCode.FieldName = "Budget.WorkCode";
		colBudgetWorkCode.MinWidth = 70;
		colBudgetWorkCode.Name = "colBudgetWorkCode";
		colBudgetWorkCode.OptionsColumn.AllowEdit = false;
		colBudgetWorkCode.OptionsColumn.ReadOnly = true;
		// 
		// gridBand4
		// 
		resources.ApplyResources(gridBand4, "gridBand4");
		gridBand4.Columns.Add(colDescription);
		gridBand4.Columns.Add(colBudgetDescription);
		gridBand4.VisibleIndex = 3;
		// 
		// colDescription
		// 
		colDescription.AppearanceCell.BackColor = (Color)resources.GetObject("colDescription.AppearanceCell.BackColor");
		colDescription.AppearanceCell.Options.UseBackColor = true;
		resources.ApplyResources(colDescription, "colDescription");
		colDescription.FieldName = "DescriptionText.Plain";
		colDescription.Name = "colDescription";
		colDescription.OptionsColumn.AllowEdit = false;
		colDescription.OptionsColumn.ReadOnly = true;
		// 
		// colBudgetDescription
		// 
		colBudgetDescription.AppearanceCell.BackColor = (Color)resources.GetObject("colBudgetDescription.AppearanceCell.BackColor");
		colBudgetDescription.AppearanceCell.Options.UseBackColor = true;
		resources.ApplyResources(colBudgetDescription, "colBudgetDescription");
		colBudgetDescription.FieldName = "Budget.DescriptionText.Plain";
		colBudgetDescription.Name = "colBudgetDescription";
		colBudgetDescription.OptionsColumn.AllowEdit = false;
		colBudgetDescription.OptionsColumn.ReadOnly = true;
		// 
		// gridBand6
		// 
		resources.ApplyResources(gridBand6, "gridBand6");
		gridBand6.Columns.Add(colRequestedQuantity);
		gridBand6.Columns.Add(colBudgetQuantity);
		gridBand6.VisibleIndex = 4;
		// 
		// colRequestedQuantity
		// 
		colRequestedQuantity.AppearanceCell.BackColor = (Color)resources.GetObject("colRequestedQuantity.AppearanceCell.BackColor");
		colRequestedQuantity.AppearanceCell.Options.UseBackColor = true;
		resources.ApplyResources(colRequestedQuantity, "colRequestedQuantity");
		colRequestedQuantity.DisplayFormat.FormatString = "n2";
		colRequestedQuantity.DisplayFormat.FormatType = FormatType.Numeric;
		colRequestedQuantity.FieldName = "RequestedQuantity";
		colRequestedQuantity.MinWidth = 70;
		colRequestedQuantity.Name = "colRequestedQuantity";
		colRequestedQuantity.OptionsColumn.AllowEdit = false;
		colRequestedQuantity.OptionsColumn.ReadOnly = true;
		// 
		// colBudgetQuantity
		// 
		colBudgetQuantity.AppearanceCell.BackColor = (Color)resources.GetObject("colBudgetQuantity.AppearanceCell.BackColor");
		colBudgetQuantity.AppearanceCell.Options.UseBackColor = true;
		resources.ApplyResources(colBudgetQuantity, "colBudgetQuantity");
		colBudgetQuantity.DisplayFormat.FormatString = "n2";
		colBudgetQuantity.DisplayFormat.FormatType = FormatType.Numeric;
		colBudgetQuantity.FieldName = "Budget.Quantity";
		colBudgetQuantity.MinWidth = 70;
		colBudgetQuantity.Name = "colBudgetQuantity";
		colBudgetQuantity.OptionsColumn.AllowEdit = false;
		colBudgetQuantity.OptionsColumn.ReadOnly = true;
		// 
		// gridBand5
		// 
		resources.ApplyResources(gridBand5, "gridBand5");
		gridBand5.Columns.Add(colRequestedUnit);
		gridBand5.Columns.Add(colBudgetUnit);
		gridBand5.VisibleIndex = 5;
		// 
		// colRequestedUnit
		// 
		colRequestedUnit.AppearanceCell.BackColor = (Color)resources.GetObject("colRequestedUnit.AppearanceCell.BackColor");
		colRequestedUnit.AppearanceCell.Options.UseBackColor = true;
		resources.ApplyResources(colRequestedUnit, "colRequestedUnit");
		colRequestedUnit.FieldName = "RequestedUnitName";
		colRequestedUnit.MinWidth = 70;
		colRequestedUnit.Name = "colRequestedUnit";
		colRequestedUnit.OptionsColumn.AllowEdit = false;
		colRequestedUnit.OptionsColumn.ReadOnly = true;
		// 
		// colBudgetUnit
		// 
		colBudgetUnit.AppearanceCell.BackColor = (Color)resources.GetObject("colBudgetUnit.AppearanceCell.BackColor");
		colBudgetUnit.AppearanceCell.Options.UseBackColor = true;
		resources.ApplyResources(colBudgetUnit, "colBudgetUnit");
		colBudgetUnit.FieldName = "Budget.UnitName";
		colBudgetUnit.MinWidth = 70;
		colBudgetUnit.Name = "colBudgetUnit";
		colBudgetUnit.OptionsColumn.AllowEdit = false;
		colBudgetUnit.OptionsColumn.ReadOnly = true;
		// 
		// ChangedPostsView
		// 
		resources.ApplyResources(this, "$this");
		AutoScaleMode = AutoScaleMode.Font;
		Controls.Add(gcChangedPosts);
		Controls.Add(barDockControlLeft);
		Controls.Add(barDockControlRight);
		Controls.Add(barDockControlBottom);
		Controls.Add(barDockControlTop);
		Name = "ChangedPostsView";
		((ISupportInitialize)barManager1).EndInit();
		((ISupportInitialize)gcChangedPosts).EndInit();
		((ISupportInitialize)bindSrcTenderBudget).EndInit();
		((ISupportInitialize)bgvChangedPosts).EndInit();
		((ISupportInitialize)repositorySelected).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}

	#endregion

	#region Designer Variables

	private BarManager barManager1;
	private Bar bar1;
	private BarDockControl barDockControlTop;
	private BarDockControl barDockControlBottom;
	private BarDockControl barDockControlLeft;
	private BarDockControl barDockControlRight;
	private DevExpress.XtraGrid.GridControl gcChangedPosts;
	private BindingSource bindSrcTenderBudget;
	private Misazo.MeldeVan.Controls.BandedGridView bgvChangedPosts;
	private BandedGridColumn colBudgetDescription;
	private BarButtonItem btnPrint;
	private BarButtonItem btnAccept;
	private BandedGridColumn colPostNr;
	private BandedGridColumn colRequestedQuantity;
	private BandedGridColumn colRequestedUnit;
	private BandedGridColumn colWorkCode;
	private BandedGridColumn colBudgetPostNr;
	private BandedGridColumn colDescription;
	private BandedGridColumn colBudgetQuantity;
	private BandedGridColumn colBudgetWorkCode;
	private BandedGridColumn colBudgetUnit;
	private BandedGridColumn colSelected;
	/// <summary>
	/// Serves both as the cell editor of colSelected and as the painter for the header checkbox.
	/// </summary>
	private RepositoryItemCheckEdit repositorySelected;
	private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
	private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
	private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
	private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
	private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
	private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;

	#endregion Designer Variables
}
