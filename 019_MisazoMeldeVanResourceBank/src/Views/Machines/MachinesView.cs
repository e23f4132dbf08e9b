/*
 * The machine register: a grid bound to a binding source, with toolbar buttons to print, delete
 * unused machines and open help. Saves go through the binding source's list-changed event, which
 * is hooked up only after the first load. A row stays unsaved while its Id is Guid.Empty, and
 * validation gives it an id once its code is non-empty and unique. Every save or delete raises
 * MachinesModified and re-checks whether delete-unused is enabled, which needs the
 * MachinesMachines write right and at least one machine.
 */
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.ResourceBank.Views.Machines
{
    /// <summary>
    /// The machine register: one grid row per machine, saved when a committed row changes. New rows
    /// start with Guid.Empty and get their id when the row is validated.
    /// </summary>
    [Localization("4f8e2d61-7a3b-4c05-b9e1-5d6c7a8b9c0d")]
    public partial class MachinesView : UserControlWithProgressBar, IMachinesView
    {
        private readonly ILayoutManager _layoutManager;
        /// <summary>
        /// Not readonly, because WithCommand can replace it.
        /// </summary>
        private IMachinesViewCommand _command;

        /// <summary>
        /// Starts with an empty handler, so raising the event never needs a null check.
        /// </summary>
        public event EventHandler MachinesModified = (_, _) => { };

        public MachinesView(ILayoutManager layoutManager, IMachinesViewCommand command)
        {
            _layoutManager = layoutManager;
            _command = command;

            InitializeComponent();

            grdvMachine.AddAsyncDeleteMenuItem(TryDeleteSelectedMachinesAsync);
            btnDeleteUnused.OnAsyncItemClick(btnDeleteUnused_ItemClickAsync);
            btnPrint.ItemClick += (_, _) => _command.Print();
            btnHelp.ItemClick += (_, _) => _command.ShowHelp(HelpChapters.ResourceBank_Register_Workers);
            grdvMachine.ValidateRow += grdvMachine_ValidateRow;
        }

        public void WithCommand(IMachinesViewCommand command) => _command = command;

        public List<Machine> Machines
        {
            // Null until a machine list is assigned, because the designer binds a type there.
            // Callers use ?. on it for that reason.
            get => bindSrcMachine.DataSource as List<Machine>;
            set
            {
                bindSrcMachine.DataSource = value;
                // Forces the grid to redraw from the replacement list.
                bindSrcMachine.ResetBindings(false);
            }
        }

        public List<Resource> Resources
        {
            // Feeds the Resource column's lookup, which matches the machine's ResourceId against
            // Id and shows Name.
            set => bindSrcResource.DataSource = value;
        }

        /// <summary>
        /// Null when the grid has no current row.
        /// </summary>
        private Machine CurrentMachine => bindSrcMachine.Current as Machine;

        private List<Machine> SelectedMachines => grdvMachine.GetSelectedRows<Machine>();

        protected override async Task ViewReadyAsync()
        {
            await WithProgressBarAsync(_command.ViewReadyAsync);

            // Attached after the first load, so filling the list does not trigger saves.
            bindSrcMachine.AddingNew += (_, e) => e.NewObject = new Machine { Id = Guid.Empty };
            bindSrcMachine.OnAsyncListChanged(bindSrcMachine_ListChangedAsync);

            // The custom reports menu is built once, after the first load.
            btnPrint.AddCustomReportsMenu(await _command.GetCustomReportsAsync(),
                callback: t => WithProgressBarAsync(t));

            // Runs after loading, so the delete-unused state reflects the loaded list.
            CheckRights();
            _layoutManager.ApplyLayout(grdvMachine);
        }

        ///<inheritdoc />
        public override Task ReloadAsync() => WithProgressBarAsync(_command.ViewReadyAsync);

        private async Task bindSrcMachine_ListChangedAsync(object sender, ListChangedEventArgs e)
        {
            // Only an ItemChanged event saves anything. Additions, removals and resets are
            // ignored. The machine saved is the current row, not the item at e.NewIndex.
            if (e.ListChangedType == ListChangedType.ItemChanged && CurrentMachine is { } machine && machine.Id != Guid.Empty)
            {
                // Events are off while saving, so changes the save makes do not start a nested save.
                bindSrcMachine.RaiseListChangedEvents = false;
                try
                {
                    await _command.SaveMachineAsync(machine);
                }
                finally
                {
                    // The finally turns events back on even if the save throws. In that case the
                    // exception propagates and MachinesModified is not raised.
                    bindSrcMachine.RaiseListChangedEvents = true;
                }
                MachinesModified(this, EventArgs.Empty);
                ToggleDeleteUnused();
            }
        }

        private void grdvMachine_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            if (e.Row is not Machine machine)
                return;

            // An empty or whitespace-only code keeps the row invalid, so it never gets an id.
            if (string.IsNullOrWhiteSpace(machine.Code))
            {
                e.Valid = false;
                e.ErrorText = Properties.Resources.MachineCodeCantBeEmpty;
                return;
            }

            // Codes are compared ignoring case in the current culture, so "ab1" clashes with
            // "AB1". m != machine compares references, which excludes the row itself. A null list
            // passes.
            if (Machines?.Any(m => m != machine && string.Equals(m.Code, machine.Code, StringComparison.CurrentCultureIgnoreCase)) == true)
            {
                e.Valid = false;
                e.ErrorText = Properties.Resources.MachineCodeShouldBeUnique;
                return;
            }

            // A new row gets its id here; the change raised by setting it saves the machine.
            if (machine.Id == Guid.Empty)
                machine.Id = Guid.CreateVersion7();
        }

        private async Task TryDeleteSelectedMachinesAsync()
        {
            // Nothing is deleted unless the user confirms.
            if (!ShowYesNoWarning(Properties.Resources.DeleteSelectedMachines))
                return;

            // Even when Success is false, the list the command returns replaces the grid data
            // below.
            var result = await _command.DeleteMachinesAsync(SelectedMachines);
            if (!result.Success)
                ShowWarning(Properties.Resources.CannotDeleteMachine);

            Machines = result.Machines;
            grdvMachine.ClearSelection();
            MachinesModified(this, EventArgs.Empty);
            ToggleDeleteUnused();
        }

        private async Task btnDeleteUnused_ItemClickAsync(object sender, ItemClickEventArgs e)
        {
            if (!ShowYesNoWarning(Properties.Resources.DeleteUnusedMachines))
                return;

            // The grid is rebound to the list the command returns after deleting.
            Machines = await _command.DeleteUnusedMachinesAsync();
            grdvMachine.ClearSelection();
            MachinesModified(this, EventArgs.Empty);
            ToggleDeleteUnused();
        }

        private void ToggleDeleteUnused()
            => btnDeleteUnused.Enabled = _command.HasWriteRight(Domain.Enums.Right.MachinesMachines) && Machines?.Any() == true;

        private void CheckRights()
        {
            // Without the write right the grid is read-only, so no edits or new rows can reach the
            // save path.
            grdvMachine.OptionsBehavior.Editable = _command.HasWriteRight(Domain.Enums.Right.MachinesMachines);
            ToggleDeleteUnused();
        }
    }
}
