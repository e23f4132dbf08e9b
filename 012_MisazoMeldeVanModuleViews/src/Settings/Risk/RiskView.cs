/*
 * A DevExpress grid edits the risk list, which sits in a binding source that the presenter fills
 * through the Risks property. ViewReadyAsync runs the command's load first and only then attaches
 * the adding and list-changed handlers. It also sets whether the grid can be edited from the
 * SettingsRisks write right. A new row starts with an empty Id, row validation gives it a real Id
 * once name and post number are filled, and only rows with a non-empty Id are saved on change.
 * Deletion, from the menu or the Delete key, asks for confirmation and switches off list-change
 * notifications so that removals never start a save.
 */
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Properties;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;
using Resources = Misazo.MeldeVan.Controls.Properties.Resources;

namespace Misazo.MeldeVan.Module.Views.Settings.Risk;

[Localization("141bd3e1-5f26-4347-b1f5-8f78e8390188")]
public partial class RiskView : UserControlWithProgressBar, IRiskView
{
	private readonly ILayoutManager _layoutManager;
	/// <summary>
	/// The constructor sets this field, and WithCommand can replace it later.
	/// </summary>
	private IRiskViewCommand _command;

	public void WithCommand(IRiskViewCommand command)
	{
		_command = command;
	}

	#region Implementation of IRiskView

	/// <summary>
	/// Returns null when the data source is not a List of Risk.
	/// </summary>
	public List<Domain.Entities.Risk> Risks
	{
		get => bindSrcRisk.DataSource as List<Domain.Entities.Risk>;
		set => bindSrcRisk.DataSource = value;
	}

	/// <summary>
	/// This is null when there is no current row. The validation and list-change handlers use it
	/// without a null check.
	/// </summary>
	public Domain.Entities.Risk CurrentRisk => bindSrcRisk.Current as Domain.Entities.Risk;

	public List<Domain.Entities.Risk> SelectedRisks => grdvRisk.GetSelectedRows<Domain.Entities.Risk>();

	#endregion

	public RiskView(ILayoutManager layoutManager, IRiskViewCommand command)
	{
		_layoutManager = layoutManager;
		_command = command;
		InitializeComponent();

		// Rejects any UnitName value that is not in Unit.GetList. The combo box below offers the
		// same values.
		grdvRisk.AddCustomValidator(nameof(Domain.Entities.Risk.UnitName), Unit.GetList().OfType<object>().ToArray(), Resources.UnitDiffersFromUnits);
		repositoryUnitComboBox.Items.AddRange(Unit.GetList());
		groupControl1.Text = Properties.Resources.Risks;

		// The delete menu item is always enabled, because the check is simply true.
		grdvRisk.AddAsyncDeleteMenuItem(() => true, TryDeleteSelectedRisksAsync);
		grdvRisk.OnAsyncKeyUp(grdvRisk_KeyUpAsync);
	}

	protected override async Task ViewReadyAsync()
	{
		// The handlers are attached only after this load, so filling the list does not pass
		// through them. The write-right check two lines down also needs the permission that this
		// load caches.
		await WithProgressBarAsync(_command.ViewReadyAsync);
		bindSrcRisk.AddingNew += bindSrcRisk_AddingNew;
		bindSrcRisk.OnAsyncListChanged(bindSrcRisk_ListChangedAsync);
		grdvRisk.OptionsBehavior.Editable = _command.HasWriteRight(Domain.Enums.Right.SettingsRisks);
		_layoutManager.ApplyLayout(grdvRisk);
	}

	private void bindSrcRisk_AddingNew(object sender, AddingNewEventArgs e)
	{
		// An empty Id marks a row that has not passed validation yet. The list-changed handler
		// skips saving such rows.
		e.NewObject = new Domain.Entities.Risk { Id = Guid.Empty };
	}

	private async Task bindSrcRisk_ListChangedAsync(object sender, ListChangedEventArgs e)
	{
		BindingSource source = (BindingSource)sender;
		switch (e.ListChangedType)
		{
			case ListChangedType.ItemAdded:
				// Moves the current position to the new row, so CurrentRisk refers to it.
				bindSrcRisk.Position = e.NewIndex;
				break;
			case ListChangedType.ItemChanged:
			{
				// For example, editing a cell in a new row leaves Id empty, so nothing is saved.
				// Once ValidateRow assigns an Id, the next change is saved.
				bool isFilled = CurrentRisk.Id != Guid.Empty;
				if (isFilled)
				{
					// Notifications stay off while the save runs and are turned back on in
					// finally, even when the save throws, so the save cannot re-enter this
					// handler.
					source.RaiseListChangedEvents = false;
					try
					{
						await WithProgressBarAsync(_command.SaveAsync);
					}
					finally
					{
						source.RaiseListChangedEvents = true;
					}
				}

				break;
			}
		}
	}

	#region Grid

	private void grdvRisk_ValidateRow(object sender, ValidateRowEventArgs e)
	{
		GridView view = (GridView)sender;

		// Only new rows are checked here. Existing rows are checked cell by cell in
		// ValidatingEditor.
		bool isAdded = CurrentRisk.IsAdded();

		if (isAdded)
		{
			string? name = (string?)view.GetRowCellValue(e.RowHandle, colName);
			string? postNr = (string?)view.GetRowCellValue(e.RowHandle, colPostNr);

			if (string.IsNullOrEmpty(name))
			{
				e.Valid = false;
				view.SetColumnError(colName, Properties.Resources.NameCantBeEmpty);
				return;
			}

			if (string.IsNullOrEmpty(postNr))
			{
				e.Valid = false;
				view.SetColumnError(colPostNr, Properties.Resources.PostNumberCantBeEmpty);
				return;
			}

			// The Id is assigned only after both checks pass, and it is this Id that makes the row
			// eligible for saving.
			CurrentRisk.Id = Guid.CreateVersion7();
		}
	}

	private void grdvRisk_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
	{
		// Keeps the grid from showing its own invalid-row message, while the column errors set
		// during validation stay visible.
		e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
	}

	private void grdvRisk_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
	{
		GridView view = (GridView)sender;

		bool isAdded = CurrentRisk.IsAdded();

		// For existing rows, an empty Name or PostNr cell is refused. Only the check for the
		// focused column can apply.
		if (!isAdded)
		{
			if (view.FocusedColumn.Equals(colName) && string.IsNullOrEmpty(e.Value as string))
			{
				e.ErrorText = Properties.Resources.CodeCantBeEmpty;
				e.Valid = false;
			}

			if (view.FocusedColumn.Equals(colPostNr) && string.IsNullOrEmpty(e.Value as string))
			{
				e.ErrorText = Properties.Resources.PostNumberCantBeEmpty;
				e.Valid = false;
			}
		}
	}

	private Task grdvRisk_KeyUpAsync(object sender, KeyEventArgs e)
	{
		if (e.KeyCode != Keys.Delete)
		{
			return Task.CompletedTask;
		}
		return TryDeleteSelectedRisksAsync();
	}

	private async Task TryDeleteSelectedRisksAsync()
	{
		if (ShowYesNoWarning(Properties.Resources.Delete2))
		{
			// Stays off while the presenter removes rows and reloads the list. RefreshData then
			// redraws the grid, and finally turns notifications back on.
			bindSrcRisk.RaiseListChangedEvents = false;
			try
			{
				await WithProgressBarAsync(_command.DeleteAsync);
				grdvRisk.RefreshData();
			}
			finally
			{
				bindSrcRisk.RaiseListChangedEvents = true;
			}
		}
	}

	#endregion
}
