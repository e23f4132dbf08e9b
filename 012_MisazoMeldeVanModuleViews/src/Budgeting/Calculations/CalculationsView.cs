/*
 * Shows one budget's calculation rows in three banded grids that share bindSrcCalculations,
 * filtered by the calculation group focused in a tree, with a docked read-only rich-text
 * description beside them. Edits reach the command object through list-changed and key handlers.
 * Around each save, RaiseChangeEventsLocal(false) mutes the binding sources and asks listeners of
 * RaiseBudgetListChangedEvents to do the same, and a finally block turns them back on. After a
 * change, MarkBudgetGroups recomputes which groups hold calculations, FilterCalculations rebinds
 * the rows, and CalculationsChanged tells subscribers. ViewReadyAsync must run first, because
 * SetBudgetAsync and MarkBudgetGroups do nothing until IsViewReady is true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Services;
using Misazo.MeldeVan.Images.Properties;
using Misazo.MeldeVan.Localization;
using Right = Misazo.MeldeVan.Domain.Enums.Right;
using Resources = Misazo.MeldeVan.Module.Properties.Resources;
using ResourceTree = Misazo.MeldeVan.Domain.Custom.ResourceTree;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;
using BandedGridView = DevExpress.XtraGrid.Views.BandedGrid.BandedGridView;
using CellValueChangedEventArgs = DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs;
using CustomColumnDataEventArgs = DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs;
using CustomColumnDisplayTextEventArgs = DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs;
using CustomColumnSortEventArgs = DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Calculations
{
	[Localization("e7c5bd42-5d7d-476b-8eaf-7182ba68fd91")]
	public partial class CalculationsView : UserControlWithProgressBar, ICalculationsView
	{
		/// <summary>
		/// Applies the stored column layouts to the three views in Init.
		/// </summary>
		private readonly ILayoutManager _layoutManager;
		/// <summary>
		/// All data access and clipboard work goes through this; the constructor's lambdas read the
		/// field at call time, so WithCommand takes effect for them too.
		/// </summary>
		private ICalculationsViewCommand _command;
		/// <summary>
		/// Master group list; BindGroups copies it into both group binding sources, and
		/// MarkBudgetGroups sets HasCalculations on these same objects.
		/// </summary>
		private List<CalculationGroup> _groups = [];
		/// <summary>
		/// True when the current addition has a next version; it turns every write, delete and add
		/// check to false and blocks group editing and creation.
		/// </summary>
		private bool _readOnlyAddition;
		/// <summary>
		/// Guard so applying a copied sort to the other views does not re-enter grids_EndSorting
		/// through their own EndSorting handlers.
		/// </summary>
		private bool _calculationSortingSyncing;


		public void WithCommand(ICalculationsViewCommand command)
		{
			_command = command;
		}

        /// <summary>
        /// Read without a null check by the row-indicator icons, the lookup's related column and
        /// the resource editor, so it must be set before any of those run.
        /// </summary>
        public ResourceTree ResourceTree { get; set; }

		/// <summary>
		/// Null when the binding source has no current item.
		/// </summary>
		private Calculation CurrentCalculation => bindSrcCalculations.Current as Calculation;

		/// <summary>
		/// Null when no tree node is focused; otherwise the CalculationGroup record behind that
		/// node.
		/// </summary>
		public CalculationGroup CurrentCalculationGroup
		{
			get
			{
				TreeListNode node = treeList_CalcGroup.FocusedNode;
				return node is null ? null : treeList_CalcGroup.GetDataRecordByNode(node) as CalculationGroup;
			}
		}

		/// <summary>
		/// Replacing the list rebinds both sources, then focuses the first node; a change of focus
		/// runs FilterCalculations through FocusedNodeChanged.
		/// </summary>
		public List<CalculationGroup> CalculationGroups
		{
			set
			{
				_groups = value;

				BindGroups();
				treeList_CalcGroup.ExpandAll();
				treeList_CalcGroup.MoveFirst();
			}
		}

		/// <summary>
		/// Both events start with an empty handler, so they can be raised without a null check.
		/// </summary>
		public event Action<bool> RaiseBudgetListChangedEvents = _ => { };
		public event Action CalculationsChanged = () => { };

		/// <summary>
		/// Menu items, icons and async handlers are hooked after InitializeComponent because they
		/// attach to controls it creates.
		/// </summary>
		public CalculationsView(ILayoutManager layoutManager, ICalculationsViewCommand command)
		{
			_layoutManager = layoutManager;
			_command = command;

			InitializeComponent();

			gridView2.AddContextMenuItem(() => _command.CopySpecificCalculations(GetSelectedCalculations()), Resources.Copy);
			// Paste is offered only when the clipboard holds calculations and the budget state
			// allows adding rows.
			gridView2.AddAsyncContextMenuItem(() => _command.GetClipboardCalculations()?.Count > 0 && CanAddCalculation(), PasteSelectedCalculationsAsync, Resources.Paste);
			gridView2.AddAsyncDeleteMenuItem(() => CanDeleteCalculations(GetSelectedCalculations()), DeleteSelectedCalculationsAsync);
			// The icon marks rows whose resource is calculated; each drawn row scans
			// ResourceTree.List by ResourceId.
			gridView2.ApplyIconForRowIndicator<Calculation>(c => ResourceTree.List.Any(p => p.Id == c.ResourceId && p.IsCalculated) ? Images.Properties.Resources.p_calculation16 : null);
			bandedGridView1.ApplyIconForRowIndicator<Calculation>(c => ResourceTree.List.Any(p => p.Id == c.ResourceId && p.IsCalculated) ? Images.Properties.Resources.p_calculation16 : null);
			bandedGridView2.ApplyIconForRowIndicator<Calculation>(c => ResourceTree.List.Any(p => p.Id == c.ResourceId && p.IsCalculated) ? Images.Properties.Resources.p_calculation16 : null);
			repositoryItemGridLookUpEdit1View.ApplyIconForRowIndicator<Resource>(r => r.IsCalculated ? Images.Properties.Resources.p_calculation16 : null);

			bindSrcCalculations.OnAsyncListChanged(bindSrcCalculations_ListChangedAsync);
			gridView2.OnAsyncKeyDown(gridView2_KeyDownAsync);
			repositoryGridResource.OnAsyncCloseUp(repositoryGridResource_CloseUpAsync);

			treeList_CalcGroup.OnAsyncKeyDown(treeList_CalcGroup_KeyDownAsync);

			bindSrcCalculationGroups.OnAsyncListChanged(bindSrcCalculationGroups_ListChangedAsync);
			dockCalculationGroup.OnAsyncCustomButtonClick(dockCalculationGroup_CustomButtonClickAsync);
		}

		protected override async Task ViewReadyAsync()
		{
			// Data is loaded under the progress bar before Init adds columns and CheckRights sets
			// editability, since both read the loaded budget and rights.
			await WithProgressBarAsync(_command.ViewReadyAsync);

			Init();
			CheckRights();
		}

		public override Task ReloadAsync() => _command.LoadPeripheryAsync();

		/// <summary>
		/// A newly added group becomes current. An edited group is saved with events muted, so the
		/// save cannot raise this handler again.
		/// </summary>
		private async Task bindSrcCalculationGroups_ListChangedAsync(object sender, ListChangedEventArgs e)
		{
			switch (e.ListChangedType)
			{
				case ListChangedType.ItemAdded:
					bindSrcCalculationGroups.Position = e.NewIndex;
					break;
				case ListChangedType.ItemChanged:
					CalculationGroup calcGroup = bindSrcCalculationGroups[e.NewIndex] as CalculationGroup;

					RaiseChangeEventsLocal(false);
					try
					{
						await _command.SaveCalculationGroupAsync(calcGroup);

						// This is to update any other formatted column groups in the UI
						bindSrcCalculationGroups2.ResetBindings(false);
					}
					finally
					{
						RaiseChangeEventsLocal(true);
					}
					break;
			}
		}

		/// <summary>
		/// The header button is recognised by its "ADD" tag; a read-only addition ignores the
		/// click, and the dialog opens with an empty name.
		/// </summary>
		private Task dockCalculationGroup_CustomButtonClickAsync(object sender, ButtonEventArgs e) => (string)e.Button.Properties.Tag == "ADD" && !_readOnlyAddition ? AddNewCalculationGroupAsync(string.Empty) : Task.CompletedTask;

		/// <summary>
		/// Groups that hold calculations get a vertical yellow-to-orange gradient, the same look as
		/// in the group lookup.
		/// </summary>
		private void treeList_CalcGroup_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
		{
			if (treeList_CalcGroup.GetDataRecordByNode(e.Node) is CalculationGroup calcGroup && calcGroup.HasCalculations)
			{
				e.Appearance.GradientMode = LinearGradientMode.Vertical;
				e.Appearance.BackColor = Color.LightGoldenrodYellow;
				e.Appearance.BackColor2 = Color.Orange;
			}
		}

		/// <summary>
		/// Group lookup order: groups with calculations come first, because false sorts before true
		/// on the negated flag; ties fall back to an ordinal name compare. For example, B (has
		/// calculations) comes before A (none).
		/// </summary>
		private void gridView1_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
		{
			if (e.Column.FieldName == "Name" && e.RowObject1 is CalculationGroup group1 &&
				e.RowObject2 is CalculationGroup group2)
			{
				int result = (!group1.HasCalculations).CompareTo(!group2.HasCalculations);
				if (result == 0)
				{
					result = string.Compare(group1.Name, group2.Name, StringComparison.Ordinal);
				}

				e.Handled = true;
				e.Result = result;
			}
		}

		private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			if (sender is GridView view && view.GetRow(e.RowHandle) is CalculationGroup calcGroup &&
				calcGroup.HasCalculations)
			{
				e.Appearance.GradientMode = LinearGradientMode.Vertical;
				e.Appearance.BackColor = Color.LightGoldenrodYellow;
				e.Appearance.BackColor2 = Color.Orange;
			}
		}

		/// <summary>
		/// Tree order: predefined groups come first and keep equal rank among themselves.
		/// Non-predefined groups are ordered by the same rule as the lookup: groups with
		/// calculations first, then ordinal name.
		/// </summary>
		private void treeList_CalcGroup_CustomColumnSort(object sender, DevExpress.XtraTreeList.CustomColumnSortEventArgs e)
		{
			if (e.Column == colName && e.RowObject1 is CalculationGroup group1 && e.RowObject2 is CalculationGroup group2)
			{
				int result = (!group1.IsPredefined).CompareTo(!group2.IsPredefined);
				if (result == 0 && !group1.IsPredefined)
				{
					result = (!group1.HasCalculations).CompareTo(!group2.HasCalculations);
					if (result == 0)
					{
						result = string.Compare(group1.Name, group2.Name, StringComparison.Ordinal);
					}
				}

				e.Result = result;
			}
		}

		private void treeList_CalcGroup_ShowingEditor(object sender, CancelEventArgs e)
		{
			Budget budget = _command.GetBudget();
			// Renaming is refused with no budget, when the budget is forbidden for the current
			// project, or for predefined groups.
			e.Cancel = budget is null || budget.IsForbidden(_command.GetProject()) || CurrentCalculationGroup?.IsPredefined == true;
		}

		private void treeList_CalcGroup_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) => FilterCalculations();

		private void treeList_CalcGroup_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
		{
			if (_command.GetBudget() is not null && treeList_CalcGroup.FocusedColumn == colName)
			{
				// A name is invalid when another group, matched by a different Id, already uses
				// it; renaming a group to its own name stays valid.
				e.Valid = !_groups.Exists(c => c.Name == e.Value.ToString() && c.Id != CurrentCalculationGroup.Id);
				if (!e.Valid)
				{
					e.ErrorText = Resources.GroupExistsWarning;
				}
			}
		}

		/// <summary>
		/// Delete removes only non-predefined groups, and drops them from the local list only when
		/// the command reports success.
		/// </summary>
		private async Task treeList_CalcGroup_KeyDownAsync(object sender, KeyEventArgs e)
		{
			if (e.KeyCode is Keys.Delete)
			{
				Budget budget = _command.GetBudget();
				CalculationGroup group = CurrentCalculationGroup;

				if (budget is not null && group is not null && !group.IsPredefined)
				{
					RaiseChangeEventsLocal(false);
					bool deleted;
					try
					{
						deleted = await _command.DeleteCalculationGroupAsync(group);
					}
					finally
					{
						RaiseChangeEventsLocal(true);
					}

					if (deleted)
					{
						_groups.Remove(group);
						BindGroups();
					}
					else
					{
						this.ShowError(Resources.ErrorDeletingCalcGroup);
					}
				}
			}
		}

		/// <summary>
		/// Only ItemChanged is handled. It saves CurrentCalculation, the row being edited, while
		/// events are muted to avoid re-entry, then refreshes group marks and listeners.
		/// </summary>
		private async Task bindSrcCalculations_ListChangedAsync(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType is ListChangedType.ItemChanged)
			{
				RaiseChangeEventsLocal(false);
				try
				{
					await _command.SaveCalculationAsync(CurrentCalculation);
				}
				finally
				{
					RaiseChangeEventsLocal(true);
				}

				MarkBudgetGroups(_command.GetBudget());

				CalculationsChanged();

				// This is to update any other formatted column groups in the UI
				bindSrcCalculations.ResetBindings(false);
			}
		}

		/// <summary>
		/// Fills the lookup's unbound column with the comma-joined native names of all descendants
		/// from ResourceTree; resources without children leave the cell empty.
		/// </summary>
		private void repositoryItemGridLookUpEdit1View_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			if (e.IsGetData && e.Column.Name == colRelated.Name && e.Row is Resource res && res.Children.Any())
			{
				e.Value = string.Join(", ", ResourceTree.GetAllChildren(res.Id).Select(p => p.NativeName));
			}
		}

		/// <summary>
		/// Picking a resource replaces the focused calculation: the old row is deleted and a new
		/// one is added for the chosen Id. Any other close mode rejects the value, so the cell
		/// keeps what it had.
		/// </summary>
		private async Task repositoryGridResource_CloseUpAsync(object sender, CloseUpEventArgs e)
		{
			if (e.CloseMode is DevExpress.XtraEditors.PopupCloseMode.Normal && e.Value is Guid id)
			{
				RaiseChangeEventsLocal(false);
				gridView2.HideEditor();

				// A negative handle means the new-item row, which has no calculation to delete, so
				// the resource is only added.
				Calculation toDelete = gridView2.FocusedRowHandle < 0 ? null : CurrentCalculation;
				try
				{
					// When the delete fails nothing is added, and toDelete still names the old
					// row, which is then refocused.
					if (toDelete is null || await _command.DeleteCalculationsAsync([toDelete]))
					{
						// The variable now holds the added calculation, so the focus step below
						// lands on the new row.
						toDelete = await _command.AddCalculationsAsync([id], toDelete);
					}
				}
				finally
				{
					RaiseChangeEventsLocal(true);
				}

				MarkBudgetGroups(_command.GetBudget());
				FilterCalculations();

				if (toDelete is not null)
				{
					gridView2.FocusedRowHandle = gridView2.LocateByValue(nameof(Calculation.Id), toDelete.Id);
				}

				// Focus moves straight to Formula so the user can type the quantity formula for
				// the resource just picked.
				gridView2.FocusedColumn = colFormula;
				gridView2.ShowEditor();
				CalculationsChanged();
			}
			else
			{
				e.AcceptValue = false;
			}
		}

		/// <summary>
		/// Builds the three unit captions from the row's and the budget's unit names. With a budget
		/// unit m2 and a row unit kg, col1 reads m2, the pr text, kg; col2 reads the reverse; col3
		/// reads kg and the total text. An empty row unit leaves all three empty, and an empty
		/// budget unit leaves col1 and col2 empty.
		/// </summary>
		private void gridView2_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			BandedGridColumn[] unitCols = [colCombinedUnit1, colCombinedUnit2, colCombinedUnit3];

			if (e.IsGetData && e.Row is Calculation calc && unitCols.Contains(e.Column) &&
				!string.IsNullOrEmpty(calc.UnitName))
			{
				Budget budget = _command.GetBudget();

				if (e.Column.Name == colCombinedUnit3.Name)
				{
					e.Value = calc.UnitName + " " + Resources.total;
				}
				else if (!string.IsNullOrEmpty(budget?.UnitName))
				{
					e.Value = e.Column.Name == colCombinedUnit1.Name
						? budget.UnitName + " " + Resources.pr + " " + calc.UnitName
						: calc.UnitName + " " + Resources.pr + " " + budget.UnitName;
				}
			}
		}

		/// <summary>
		/// Flags UpdateMarkupPercent on rows whose formula is blank or "0" in the stored value,
		/// which the grid has not yet posted at this event.
		/// </summary>
		private void gridView2_CellValueChanging(object sender, CellValueChangedEventArgs e)
		{
			object row = gridView2.GetRow(e.RowHandle);

			if (row is Calculation calc)
			{
				if (gridView2.FocusedColumn == colFormula)
				{
					if (string.IsNullOrEmpty(calc.Formula) || calc.Formula == "0")
					{
						calc.UpdateMarkupPercent = true;
					}

					if (bindSrcCalculations.DataSource is List<Calculation> { } list)
					{
						// Child rows (ParentId equal to this Id) are flagged when their own
						// Formula is empty, and all children are flagged when this row's Formula
						// is "0".
						list.FindAll(p => p.ParentId == calc.Id && (string.IsNullOrEmpty(p.Formula) || calc.Formula == "0")).ForEach(p => p.UpdateMarkupPercent = true);
					}
				}
				else if (gridView2.FocusedColumn == colFormula2)
				{
					if (string.IsNullOrEmpty(calc.Formula2) || calc.Formula2 == "0")
					{
						calc.UpdateMarkupPercent = true;
					}

					if (bindSrcCalculations.DataSource is List<Calculation> { } list)
					{
						list.FindAll(p => p.ParentId == calc.Id && (string.IsNullOrEmpty(p.Formula2) || calc.Formula2 == "0")).ForEach(p => p.UpdateMarkupPercent = true);
					}
				}
				else if (gridView2.FocusedColumn == colResourceQuantity)
				{
					// Quantity edits flag the row when either formula is empty or "0"; children
					// follow the same mixed test as above.
					if (string.IsNullOrEmpty(calc.Formula2) || string.IsNullOrEmpty(calc.Formula) || calc.Formula == "0" || calc.Formula2 == "0")
					{
						calc.UpdateMarkupPercent = true;
					}

					if (bindSrcCalculations.DataSource is List<Calculation> { } list)
					{
						list.FindAll(p => p.ParentId == calc.Id && (string.IsNullOrEmpty(p.Formula) || string.IsNullOrEmpty(p.Formula2) || calc.Formula == "0" || calc.Formula2 == "0")).ForEach(p => p.UpdateMarkupPercent = true);
					}
				}
			}
		}

		/// <summary>
		/// Both resource columns edit through the grid lookup, rebuilt each time an editor opens.
		/// </summary>
		private void gridView2_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
		{
			if (e.Column == colResourceName || e.Column == colResourceShortname)
			{
				// The short-name column shows only if at least one resource has a short name.
				colShortName.Visible = ResourceTree.List.Any(p => !string.IsNullOrEmpty(p.ShortName));

				// Only root resources are offered. The direct-cost resource is left out once the
				// budget already has a calculation for it, so it cannot be added twice.
				Calculation directCost = _command.GetBudget()?.Calculation?.FirstOrDefault(p => p.ResourceId == Resource.DirectCostId);
				bindSrcResources.DataSource = directCost is null
					? ResourceTree.List.FindAll(p => !p.ParentId.HasValue)
					: ResourceTree.List.FindAll(p => p.Id != Resource.DirectCostId && !p.ParentId.HasValue);

				repositoryGridResource.View.SortInfo.Clear();
				// The popup sorts by native name or by short name, to match the column being
				// edited.
				repositoryGridResource.View.SortInfo.Add(e.Column == colResourceName ? colNativeName : colShortName, ColumnSortOrder.Ascending);

				e.RepositoryItem = repositoryGridResource;
			}
		}

		private async Task gridView2_KeyDownAsync(object sender, KeyEventArgs e)
		{
			if (e.Control)
			{
				switch (e.KeyCode)
				{
					// Ctrl+C copies the selected rows; Ctrl+V clears the focused column first,
					// then pastes.
					case Keys.C:
						_command.CopySpecificCalculations(GetSelectedCalculations());
						e.Handled = true;
						break;
					case Keys.V:
						gridView2.FocusedColumn = null;
						await PasteSelectedCalculationsAsync();
						e.Handled = true;
						break;
					case Keys.R:
						gridView2.FocusedColumn = colResourceShortname;
						gridView2.ShowEditor();
						break;
					// Ctrl+D copies the focused column's value from the row above through
					// reflection. Example: on row 3 in LossPercent, it takes row 2's LossPercent.
					// It is skipped on the first row, on read-only cells, and for unbound fields
					// with no matching property.
					case Keys.D:
						if (gridView2.FocusedRowHandle > 0 && gridView2.FocusedColumn is not null)
						{
							Calculation copyTo = gridView2.GetRow(gridView2.FocusedRowHandle) as Calculation;
							if (copyTo is not null)
							{
								Calculation copyFrom = gridView2.GetRow(gridView2.FocusedRowHandle - 1) as Calculation;
								if (copyFrom is not null && !IsCalculationColumnReadOnly(copyTo, gridView2.FocusedColumn))
								{
									PropertyInfo copyFromProp = copyFrom.GetType().GetProperty(gridView2.FocusedColumn.FieldName);
									PropertyInfo copyToProp = copyTo.GetType().GetProperty(gridView2.FocusedColumn.FieldName);

									if (copyFromProp is not null && copyToProp is not null)
									{
										copyToProp.SetValue(copyTo, copyFromProp.GetValue(copyFrom, null), null);
									}
								}
							}
						}

						break;
				}
			}
			else if (e.KeyCode is Keys.Delete)
			{
				await DeleteSelectedCalculationsAsync();
			}
		}

		private void gridView2_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
			// Shows the sequence with at most one decimal in invariant culture: 2.50 shows as
			// "2.5", and 3 shows as "3".
			if (e.Column == colCalcSequenceNr && e.Value is decimal seqNr)
			{
				e.DisplayText = seqNr.ToString("0.#", CultureInfo.InvariantCulture);
			}
		}

		private void bandedGridView2_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			// The single unit column in this view shows the krPr text followed by the row's unit
			// name.
			if (e.IsGetData && e.Row is Calculation calc && e.Column.Name == colCombinedUnit4.Name && !string.IsNullOrEmpty(calc.UnitName))
			{
				e.Value = Resources.krPr + " " + calc.UnitName;
			}
		}

		/// <summary>
		/// All three views use this handler. Totals come from the whole bound list, not from the
		/// grid rows, and only for users who may read prices.
		/// </summary>
		private void bandedGridView1_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
		{
			if (e.SummaryProcess == CustomSummaryProcess.Finalize && e.Item is GridSummaryItem item && CanReadPriceAndCalculations())
			{
				List<Calculation> list = bindSrcCalculations.DataSource as List<Calculation>;
				if (list is not null)
				{
					decimal totalCost = list.Sum(p => p.Cost);
					switch (item.FieldName)
					{
						case nameof(Calculation.MarkupPercent):
							// Markup % = (sum of contribution margin minus both risk amounts) /
							// total cost × 100. For example, 300 - 50 over a cost of 1000 gives
							// 25; zero cost gives 0.
							e.TotalValue = totalCost == decimal.Zero ? decimal.Zero : list.Sum(p => p.ContributionMargin - p.Risk1Amount - p.Risk2Amount) / totalCost * 100;
							break;
						case nameof(Calculation.ContributionMarginPercent):
							// Rows with zero budget quantity contribute their unrounded price.
							// Margin % = (1 - cost/price) × 100, so a cost of 800 against a price
							// of 1000 gives 20; zero price gives 0.
							decimal totalPrice = list.Sum(p => p.BudgetQuantity == decimal.Zero ? p.PostPriceUnrounded : p.PostPrice);
							e.TotalValue = totalPrice == decimal.Zero ? decimal.Zero : (decimal.One - (totalCost / totalPrice)) * 100;
							break;
					}
				}
			}
		}

		private void grids_ShowingEditor(object sender, CancelEventArgs e)
		{
			BandedGridView view = (BandedGridView)sender;
			// Editors follow the same read-only rules that shade the cells gray in
			// grids_CustomDrawCell.
			e.Cancel = IsCalculationColumnReadOnly(view.GetRow(view.FocusedRowHandle) as Calculation, view.FocusedColumn);
		}

		private void grids_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			BandedGridView view = (BandedGridView)sender;

			// Focused or selected rows take the highlight colours; other rows turn gray only on
			// their read-only cells.
			if (e.RowHandle == view.FocusedRowHandle || view.GetSelectedRows().Any(p => p == e.RowHandle))
			{
				e.Appearance.BackColor = Color.RoyalBlue;
				e.Appearance.ForeColor = Color.White;
			}
			else if (e.Column is not null && view.GetRow(e.RowHandle) is Calculation calc && IsCalculationColumnReadOnly(calc, e.Column))
			{
				e.Appearance.BackColor = Color.LightGray;
				e.Appearance.ForeColor = Color.Black;
			}
		}

		/// <summary>
		/// Copies the sort from the view the user sorted to the other two views, matching columns
		/// by FieldName; fields missing in a target view are skipped.
		/// </summary>
		private void grids_EndSorting(object sender, EventArgs e)
		{
			if (_calculationSortingSyncing)
			{
				return;
			}

			GridView source = (GridView)sender;
			_calculationSortingSyncing = true;

			foreach (BandedGridView target in new[] { gridView2, bandedGridView1, bandedGridView2 }
				.Where(p => p.Name != source.Name)
				.ToArray())
			{
				target.BeginSort();
				target.ClearSorting();

				foreach (GridColumn sourceColumn in source.SortedColumns)
				{
					GridColumn targetColumn = target.Columns.FirstOrDefault(p => p.FieldName == sourceColumn.FieldName);
					if (targetColumn is not null)
					{
						targetColumn.SortIndex = sourceColumn.SortIndex;
						targetColumn.SortOrder = sourceColumn.SortOrder;
					}
				}

				target.EndSort();
			}

			_calculationSortingSyncing = false;
		}

		/// <summary>
		/// Adds columns the designer lacks to every view, all hidden at first: a calculation-group
		/// lookup and four risk columns.
		/// </summary>
		private void Init()
		{
			BandedGridView[] views = { gridView2, bandedGridView1, bandedGridView2 };
			Dictionary<string, string> columns = new()
			{
				{ "Risk1Percent", Resources.Risk1Percent },
				{ "Risk2Percent", Resources.Risk2Percent },
				{ nameof(Calculation.Risk1Amount), Resources.Risk1 },
				{ nameof(Calculation.Risk2Amount), Resources.Risk2 },
			};

			for (int i = 0; i < views.Length; i++)
			{
				BandedGridColumn col = new()
				{
					FieldName = nameof(Calculation.CalculationGroupId),
					Name = "colCalcGroup" + i,
					Caption = Resources.CalculationGroup,
					Visible = false,
					ColumnEdit = repositoryGridCalcGroup,
				};
				views[i].Columns.Add(col);

				foreach (KeyValuePair<string, string> item in columns)
				{
					col = new BandedGridColumn { FieldName = item.Key, Caption = item.Value, Visible = false };
					col.DisplayFormat.FormatString = "n2";
					col.DisplayFormat.FormatType = FormatType.Numeric;
					views[i].Columns.Add(col);
				}
			}

			_layoutManager.ApplyLayout(gridView2);
			_layoutManager.ApplyLayout(bandedGridView1);
			_layoutManager.ApplyLayout(bandedGridView2);

			// Index 0 is the only header button the designer creates; its caption is localized
			// here.
			dockCalculationGroup.CustomHeaderButtons[0].Properties.Caption = Resources.AddGroup;
		}

		/// <summary>
		/// Works on a copy of the budget's calculations. Sequences are numbered over the whole
		/// budget before filtering, so the numbers stay the same in every group.
		/// </summary>
		public void FilterCalculations()
		{
			List<Calculation> list = _command.GetBudget()?.Calculation.ToList() ?? [];
			CalculationGroup group = CurrentCalculationGroup;
			BudgetCalculator.SetCalculationSequence(list);

			if (group is not null)
			{
				// The no-group entry shows rows without a CalculationGroupId, the all-calculations
				// entry and a null group show every row, and any other group shows its own rows.
				if (group.Id == CalculationGroup.WoGroupId)
				{
					list = list.FindAll(c => !c.CalculationGroupId.HasValue);
				}
				else if (group.Id != CalculationGroup.AllCalculationsId)
				{
					list = list.FindAll(c => c.CalculationGroupId == group.Id);
				}
			}

			// Assigning a new list rebinds all three grids, which share this source.
			bindSrcCalculations.DataSource = list
				.OrderBy(p => p.Sequence)
				.ToList();
		}

		public void CopyAllCalculations() => _command.CopyCalculations();

		public bool HasCalculationsInClipboard() => _command.GetClipboardCalculations()?.Count > 0;

		/// <summary>
		/// Pastes the clipboard into the given budgets, then refreshes this view's rows and group
		/// marks.
		/// </summary>
		public async Task PasteAllCalculationsAsync(List<Budget> list)
		{
			RaiseChangeEventsLocal(false);
			try
			{
				await _command.PasteCalculationsToAsync(list);
			}
			finally
			{
				RaiseChangeEventsLocal(true);
			}

			MarkBudgetGroups(_command.GetBudget());
			FilterCalculations();

			CalculationsChanged();
		}

		public void FireCalculationsChanged()
		{
			CalculationsChanged();
			MarkBudgetGroups(_command.GetBudget());
		}

		/// <summary>
		/// The main grid stays editable if the user may write either prices and description, or
		/// calculations.
		/// </summary>
		private void CheckRights() => gridView2.OptionsBehavior.Editable = CanWritePricesOrDescription() || CanWriteCalculation();

		/// <summary>
		/// The new-item row appears only while CanAddCalculation allows adding.
		/// </summary>
		public void CheckUiState() => gridView2.OptionsView.NewItemRowPosition = CanAddCalculation() ? NewItemRowPosition.Bottom : NewItemRowPosition.None;

		public Task ReloadPeripheryAsync() => _command.LoadPeripheryAsync();

		/// <summary>
		/// Ignored before the view is ready or after disposal. The command learns the new budget
		/// first, because every later step reads it through GetBudget.
		/// </summary>
		public async Task SetBudgetAsync(Budget budget)
		{
			if (IsViewReady && !IsDisposed)
			{
				await _command.BudgetChangedAsync(budget);
				MarkBudgetGroups(budget);

				treeList_CalcGroup.MoveFirst();
				FilterCalculations();
				CheckUiState();
				UpdateGridHeaders();

				richEditControl1.RtfText = budget?.DescriptionText?.Rtf;
			}
		}

		public async Task RefreshBudgetAsync(Budget budget)
		{
			await SetBudgetAsync(budget);
			RefreshGrids();
		}

		public void RefreshGrids()
		{
			if (!IsDisposed)
			{
				gridView2.RefreshData();
				bandedGridView1.RefreshData();
				bandedGridView2.RefreshData();
			}
		}

		/// <summary>
		/// Matches rows by ResourceId or by Id. The first match takes focus, and later matches are
		/// added to the selection.
		/// </summary>
		public void SelectCalculations(Guid[] resourceIds, Guid[] ids = null)
		{
			gridView2.BeginSelection();
			gridView2.ClearSelection();

			bool first = false;
			for (int i = 0; i < gridView2.DataRowCount; i++)
			{
				Calculation calc = gridView2.GetRow(i) as Calculation;
				if (calc is not null)
				{
					// && binds tighter than ||, so either id list can match on its own, and a null
					// list is skipped.
					if (resourceIds is not null && resourceIds.Contains(calc.ResourceId) || ids is not null && ids.Contains(calc.Id))
					{
						if (!first)
						{
							gridView2.FocusedRowHandle = i;
							first = true;
						}
						else
						{
							gridView2.SelectRow(i);
						}
					}
				}
			}

			gridView2.EndSelection();
		}

		public void SetAddition(Addition addition)
		{
			_command.AdditionChanged(addition);

			// A null addition, or one without a next version, leaves the view writable.
			_readOnlyAddition = addition?.HasNextVersion == true;

            CheckRights();
			CheckUiState();
			treeList_CalcGroup.OptionsBehavior.Editable = !_readOnlyAddition;
		}

		/// <summary>
		/// Captions are cleared first, so they stay empty when there is no budget.
		/// </summary>
		private void UpdateGridHeaders()
		{
			colPostPrice2.Caption =
				colPostPrice1.Caption = colPostPrice.Caption = string.Empty;
			colPostUnitPrice2.Caption =
				colPostUnitPrice1.Caption = colPostUnitPrice.Caption = string.Empty;

			Budget budget = _command.GetBudget();
			if (budget is not null)
			{
				colPostUnitPrice2.Caption =
					colPostUnitPrice1.Caption =
						colPostUnitPrice.Caption = Resources.PricePr + " " + budget.UnitName;

				// The quantity is rounded to two decimals with Math.Round's to-even rule: 12.345
				// becomes 1234.5, then 1234, then 12.34. The result is formatted in the current
				// culture.
				decimal quantity = Math.Round(budget.Quantity * 100) / 100;
				colPostPrice2.Caption =
					colPostPrice1.Caption = colPostPrice.Caption = Resources.PricePr + " " + quantity.ToString() +
						@" " + budget.UnitName;
			}
		}

		/// <summary>
		/// Falls back to Sequence ascending when the grid has no sort; otherwise returns field and
		/// direction in sort-index order.
		/// </summary>
		public KeyValuePair<string, bool>[] GetSortInfo()
		{
			if (gridView2.SortedColumns.Count <= 0)
			{
				return [new("Sequence", true)];
			}

			return gridView2.SortedColumns.OrderBy(p => p.SortIndex).Select(
				p => new KeyValuePair<string, bool>(p.FieldName, p.SortOrder == ColumnSortOrder.Ascending)).ToArray();
		}

		/// <summary>
		/// Mutes or restores only this view's binding sources.
		/// </summary>
		public void RaiseChangeEventsGlobal(bool raise)
		{
			bindSrcCalculations.RaiseListChangedEvents = raise;
			bindSrcCalculationGroups.RaiseListChangedEvents = raise;
			bindSrcResources.RaiseListChangedEvents = raise;
		}

		/// <summary>
		/// Also tells budget-list listeners, so saves in progress cannot trigger list handlers on
		/// either side.
		/// </summary>
		public void RaiseChangeEventsLocal(bool raise)
		{
			RaiseChangeEventsGlobal(raise);
			RaiseBudgetListChangedEvents(raise);
		}

		private void BindGroups()
		{
			// The tree gets a copy of every group. The lookup gets only non-predefined groups, so
			// predefined ones cannot be assigned to a calculation.
			bindSrcCalculationGroups.DataSource = _groups.ToList();
			bindSrcCalculationGroups2.DataSource = _groups.FindAll(p => !p.IsPredefined);
		}

		private void MarkBudgetGroups(Budget b)
		{
			if (IsViewReady)
			{
				// A null budget clears every flag; otherwise a group is flagged when any
				// calculation points to it.
				_groups.ForEach(p => p.HasCalculations = b is not null && b.Calculation.Any(c => c.CalculationGroupId == p.Id));
				treeList_CalcGroup.RefreshDataSource();
			}
		}

		/// <summary>
		/// On a duplicate name it warns and calls itself again with the entered name, so the user
		/// can correct it. Cancel or an empty name ends the loop.
		/// </summary>
		private async Task AddNewCalculationGroupAsync(string name)
		{
			using InputDialog dlg = new() { Caption = Resources.CalculationGroup, InputValue = name };
			if (dlg.Show() == DialogResult.OK && _command.GetBudget() is not null && !string.IsNullOrEmpty(dlg.InputValue))
			{
				if (_groups.Any(p => p.Name == dlg.InputValue))
				{
					this.ShowWarning(Resources.GroupExistsWarning);
					await AddNewCalculationGroupAsync(dlg.InputValue);
				}
				else
				{
					// New groups get a time-ordered GUID and sit under the all-calculations node.
					// Each is saved before it is added locally and focused.
					CalculationGroup group = new() { Name = dlg.InputValue, Id = Guid.CreateVersion7(), ParentId = CalculationGroup.AllCalculationsId };
					await _command.SaveCalculationGroupAsync(group);

					_groups.Add(group);
					BindGroups();
					treeList_CalcGroup.FocusedNode = treeList_CalcGroup.FindNodeByKeyID(group.Id);
				}
			}
		}

		/// <summary>
		/// Rules are checked in order, and the first match decides. With no budget, or an expired
		/// revision, every cell is read-only. The new-item row allows only the resource columns.
		/// Child rows allow only markup and the notes fields.
		/// </summary>
		private bool IsCalculationColumnReadOnly(Calculation c, GridColumn column)
		{
			Budget budget = _command.GetBudget();
			if (budget is null || budget.ExpiredRevNr is not null)
			{
				return true;
			}
			else if (c is null || c.Id == Guid.Empty)
			{
				return column != colResourceName && column != colResourceShortname;
			}
			else if (c.ParentId is not null && !new[] { nameof(Calculation.MarkupPercent), nameof(Calculation.Notes), nameof(Calculation.ResourceNotes) }.Contains(column.FieldName))
			{
				return true;
			}
			else if (column == colResourceName || column == colResourceShortname)
			{
				// The resource can be swapped only on rows that could be deleted and that are not
				// price requests.
				return !CanDeleteCalculation(c) || c.IsPriceRequest;
			}
			else if (column == colResourceQuantity)
			{
				// Quantity is locked when the row is invoiced, the cost is locked, or the
				// frequency is set to something other than "1".
				return c.IsInvoiced || budget.IsCostLocked || (!string.IsNullOrEmpty(c.Frequency) && c.Frequency != "1");
			}
			else if (column == colFormula || column == colFormula2 || column == colLossPercent)
			{
				return c.IsInvoiced || budget.IsCostLocked;
			}
			else if (column.FieldName == nameof(Calculation.MarkupPercent))
			{
				return budget.IsForbidden(_command.GetProject()) || !CanWriteCalculation();
			}
			else if (new[] { nameof(Calculation.CalculationGroupId), nameof(Calculation.Notes), nameof(Calculation.ResourceNotes), nameof(Calculation.Frequency) }.Contains(column.FieldName))
			{
				// Group, notes and frequency stay editable. Any column not listed, including
				// unbound and derived ones, is read-only.
				return false;
			}

			return true;
		}

		/// <summary>
		/// Re-checks the clipboard and add rights, because Ctrl+V reaches here without going
		/// through the menu's condition.
		/// </summary>
		private async Task PasteSelectedCalculationsAsync()
		{
			if (_command.GetClipboardCalculations()?.Count > 0 && CanAddCalculation())
			{
				RaiseChangeEventsLocal(false);
				try
				{
					await _command.PasteCalculationsAsync();
				}
				finally
				{
					RaiseChangeEventsLocal(true);
				}

				MarkBudgetGroups(_command.GetBudget());
				FilterCalculations();
				CalculationsChanged();
			}
		}

		private List<Calculation> GetSelectedCalculations() => gridView2.GetSelectedRows<Calculation>();

		private async Task DeleteSelectedCalculationsAsync()
		{
			List<Calculation> calcs = GetSelectedCalculations();
			if (CanDeleteCalculations(calcs))
			{
				RaiseChangeEventsLocal(false);
				try
				{
					await _command.DeleteCalculationsAsync(calcs);
				}
				finally
				{
					RaiseChangeEventsLocal(true);
				}

				MarkBudgetGroups(_command.GetBudget());
				FilterCalculations();
				CalculationsChanged();
			}
		}

		private bool CanWritePricesOrDescription() => !_readOnlyAddition && _command.HasWriteRight(Domain.Enums.Right.ProjectBudgetPrices | Domain.Enums.Right.ProjectBudgetDescription);

		private bool CanWriteCalculation() => !_readOnlyAddition && _command.HasWriteRight(Domain.Enums.Right.ProjectBudgetCalculations);

		private bool CanDeleteCalculation(Calculation c) => CanDeleteCalculations([c]);

		/// <summary>
		/// Requires a priceable budget without a cost lock or an expired revision, plus the
		/// calculation write right. When the budget is invoiced, price-locked or locked by the
		/// command, every row must have zero price and no invoice sub-item; an empty list passes
		/// that test.
		/// </summary>
		private bool CanDeleteCalculations(List<Calculation> calcs)
		{
			if (_readOnlyAddition)
			{
				return false;
			}

			Budget budget = _command.GetBudget();
			if (budget is not null && !budget.IsCostLocked && budget.CanBePriced)
			{
				return budget.ExpiredRevNr is null && CanWriteCalculation() &&
					(!(budget.IsInvoiced || budget.IsPriceLocked || _command.IsBudgetLocked()) || calcs.All(p => p.PostPrice == decimal.Zero && !p.HasInvoiceSubItem));
			}

			return false;
		}

		private bool CanAddCalculation()
		{
			if (_readOnlyAddition)
			{
				return false;
			}

			Budget budget = _command.GetBudget();

			// Budgets tied to an addition skip the priceable, cost-lock and revision checks, but
			// still need the write right.
			return budget is not null && (budget.AdditionId is not null || budget is { CanBePriced: true, IsCostLocked: false, ExpiredRevNr: null }) && CanWriteCalculation();
		}

		/// <summary>
		/// Budgets tied to an addition are readable without the read right.
		/// </summary>
		private bool CanReadPriceAndCalculations() => _command.GetBudget()?.AdditionId is not null || _command.HasReadRight(Domain.Enums.Right.ProjectBudgetCalculations | Domain.Enums.Right.ProjectBudgetPrices);
	}
}
