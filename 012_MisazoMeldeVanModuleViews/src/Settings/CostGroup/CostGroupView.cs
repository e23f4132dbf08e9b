/*
 * WinForms control that lists general cost groups in a DevExpress grid, filtered by an Active /
 * Not active / All menu. Loading, saving, deleting and code checks are forwarded to the injected
 * command. Filter copies the matching part of CostGroups into a new list for the binding source,
 * so additions must also reach CostGroups before the next Filter. A new row carries an empty Id
 * until ValidateRow accepts it and assigns one. After that, an ItemChanged notification for a row
 * with a non-empty Id triggers a save.
 */
namespace Misazo.MeldeVan.Module.Views.Settings.CostGroup
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Views.Base;
    using Misazo.MeldeVan.Controls;
    using Misazo.MeldeVan.Controls.Extensions;
    using Misazo.MeldeVan.Controls.Services;
    using Misazo.MeldeVan.Domain.Entities;
    using Misazo.MeldeVan.Generator;
    using Misazo.MeldeVan.Localization;
    using Resources = Properties.Resources;
    using static Misazo.MeldeVan.Common.Extensions.ChangeTrackerExtensions;
    using Misazo.MeldeVan.Domain.Enums;

    [Localization("d1fc553e-933b-480d-8f8c-71d9d6dd36eb")]
    public partial class CostGroupView : UserControlWithProgressBar, ICostGroupView
    {
        private readonly ILayoutManager _layoutManager;
        private ISettingsCostGroupViewCommand _command;

        /// <summary>
        /// Replaces the command passed to the constructor; the presenter calls this from its own
        /// constructor.
        /// </summary>
        public void WithCommand(ISettingsCostGroupViewCommand command) => _command = command;

        public CostGroupView(ILayoutManager layoutManager, ISettingsCostGroupViewCommand command)
        {
            _layoutManager = layoutManager;
            _command = command;
            InitializeComponent();

            groupControl1.Text = Resources.CostGroups;
            grdvCostGroup.AddAsyncDeleteMenuItem(
                enabled: () => true,
                func: TryDeleteSelectedCostGroupsAsync);

            grdvCostGroup.OnAsyncKeyUp(grdvCostGroup_KeyUpAsync);
            grdvCostGroup.ValidateRow += grdvCostGroup_ValidateRow;
            grdvCostGroup.ValidatingEditor += grdvCostGroup_ValidatingEditor;

            // The menu caption starts as chkActive's caption because chkActive is checked by
            // default.
            menuActive.Caption = chkActive.Caption;
            chkActive.ItemClick += ChkActive_ItemClick;
            chkNotActive.ItemClick += ChkActive_ItemClick;
            chkAll.ItemClick += ChkActive_ItemClick;
        }

        private void ChkActive_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The three items share one GroupIndex, so only one is checked. The menu shows the
            // clicked item's caption before the list is refiltered.
            menuActive.Caption = e.Item.Caption;
            Filter();
        }

        public List<CostGroup> CostGroups { get; set; }

        /// <summary>
        /// This is null when there is no current row.
        /// </summary>
        public CostGroup CurrentCostGroup => bindSrcCostGroup.Current as CostGroup;

        public List<CostGroup> SelectedCostGroups => grdvCostGroup.GetSelectedRows<CostGroup>();

        protected override async Task ViewReadyAsync()
        {
            await WithProgressBarAsync(_command.ViewReadyAsync);
            // Filter has to follow the load, because the load is what assigns CostGroups.
            Filter();

            // These handlers are attached only after CostGroups has been loaded, and the
            // ItemChanged handler depends on that list.
            bindSrcCostGroup.AddingNew += bindSrcCostGroup_AddingNew;
            bindSrcCostGroup.OnAsyncListChanged(bindSrcCostGroup_ListChangedAsync);
            // The grid is editable only when the user holds the write right for cost group
            // settings.
            grdvCostGroup.OptionsBehavior.Editable = _command.HasWriteRight(Domain.Enums.Right.SettingsCostGroups);
            _layoutManager.ApplyLayout(grdvCostGroup);
        }

        private void bindSrcCostGroup_AddingNew(object sender, AddingNewEventArgs e)
        {
            // An empty Id marks a row that has not yet been accepted; the ItemChanged case does
            // not save such a row.
            e.NewObject = new CostGroup { Id = Guid.Empty };
        }

        private async Task bindSrcCostGroup_ListChangedAsync(object sender, ListChangedEventArgs e)
        {
            var source = (BindingSource)sender;

            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    // Moves the current position to the new row so that CurrentCostGroup and the
                    // validators refer to it.
                    bindSrcCostGroup.Position = e.NewIndex;
                    break;
                case ListChangedType.ItemChanged:
                    if (CurrentCostGroup.Id != Guid.Empty)
                    {
                        // Events are suspended while saving so that changes made during the save
                        // do not re-enter this handler. The finally block turns them back on even
                        // if the save throws.
                        source.RaiseListChangedEvents = false;
                        try
                        {
                            await WithProgressBarAsync(_command.SaveAsync);
                        }
                        finally
                        {
                            source.RaiseListChangedEvents = true;
                        }

                        // A newly accepted row exists only in the filtered list until it is added
                        // here. Without this step the next Filter would drop it.
                        if (!CostGroups.Contains(CurrentCostGroup))
                            CostGroups.Add(CurrentCostGroup);

                        // Refiltering also hides a row whose IsActive no longer matches the
                        // selected menu item.
                        Filter();
                    }
                    break;
                default:
                    break;
            }
        }

        private void grdvCostGroup_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            GridView view = (GridView)sender;

            // Only rows reported as added are checked here. Existing rows get their code checked
            // per edit in ValidatingEditor instead.
            if (CurrentCostGroup.IsAdded())
            {
                string code = (string)view.GetRowCellValue(e.RowHandle, colCode);
                if (string.IsNullOrEmpty(code))
                {
                    e.Valid = false;
                    view.SetColumnError(colCode, Resources.CodeCantBeEmpty);
                    return;
                }

                if(_command.CodeExists(code))
                {
                    e.Valid = false;
                    view.SetColumnError(colCode, Resources.CodeShouldBeUnique);
                    return;
                }

                view.ClearColumnErrors();
                // The Id is assigned only after both checks pass. The non-empty Id then lets the
                // ItemChanged case save the row.
                CurrentCostGroup.Id = Guid.CreateVersion7();
            }
        }

        private void grdvCostGroup_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            GridView view = (GridView)sender;

            // Runs only when the Code cell of an existing row is edited, which covers the case
            // that ValidateRow skips.
            if (!CurrentCostGroup.IsAdded() && view.FocusedColumn.Equals(colCode))
            {
                string code = e.Value as string;
                if (string.IsNullOrEmpty(code))
                {
                    e.ErrorText = Resources.CodeCantBeEmpty;
                    e.Valid = false;
                    return;
                }

                if (_command.CodeExists(code))
                {
                    e.ErrorText = Resources.CodeShouldBeUnique;
                    e.Valid = false;
                    return;
                }
            }
        }

        private void grdvCostGroup_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            // NoAction stops the grid's own invalid-row message, so the user sees the column error
            // set in ValidateRow instead.
            e.ExceptionMode = ExceptionMode.NoAction;
        }

        private Task grdvCostGroup_KeyUpAsync(object sender, KeyEventArgs e)
        {
            // Keys other than Delete complete at once without doing anything.
            if (e.KeyCode != Keys.Delete)
                return Task.CompletedTask;

            return TryDeleteSelectedCostGroupsAsync();
        }

        private void Filter()
        {
            // When chkAll is checked neither branch applies, so every group passes. For example,
            // with 5 groups of which 3 are active, Active shows 3, Not active shows 2 and All
            // shows 5.
            IEnumerable<CostGroup> result = CostGroups.AsEnumerable();
            if (chkActive.Checked)
            {
                result = result.Where(p => p.IsActive);
            }
            else if (chkNotActive.Checked)
            {
                result = result.Where(p => !p.IsActive);
            }

            bindSrcCostGroup.DataSource = result.ToList();
        }

        private async Task TryDeleteSelectedCostGroupsAsync()
        {
            // If the user declines, nothing is deleted, but the selection is cleared either way.
            if (ShowYesNoWarning(Resources.Delete2))
            {
                // List change events are suspended during the delete so that no ItemChanged save
                // runs. Filter then rebuilds the grid from CostGroups, which the delete has
                // already trimmed.
                bindSrcCostGroup.RaiseListChangedEvents = false;
                await WithProgressBarAsync(_command.DeleteAsync);
                bindSrcCostGroup.RaiseListChangedEvents = true;

                Filter();
            }
            grdvCostGroup.ClearSelection();
        }
    }
}
