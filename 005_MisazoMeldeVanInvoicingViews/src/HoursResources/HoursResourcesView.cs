/*
 * Hosts three tabs: hours, workers and machines. Once the view is ready, it places the
 * time-registration subview in the hours tab and enables the other two tabs only where the command
 * reports read access. The machines and workers subviews are built the first time their tab is
 * selected. Any change they report reloads the work units of the hours subview.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Invoicing.Views.TimeRegistration;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.ResourceBank.Extensions;

namespace Misazo.MeldeVan.Invoicing.Views.HoursResources;

[Localization("e1eea43e-4845-460a-b2d7-1e9f39ebb972")]
public partial class HoursResourcesView : UserControlEx, IHoursResourcesView
{
    private ITimeRegistrationView? _timeWork;
    private IHoursResourcesViewCommand? _command;

    /// <summary>
    /// The presenter calls this after construction. It replaces the constructor's command, so
    /// ViewReadyAsync and the tab handler use the delegates set last.
    /// </summary>
    public void WithCommand(IHoursResourcesViewCommand command)
    {
        _command = command;
    }

    public HoursResourcesView(IHoursResourcesViewCommand command)
    {
        _command = command;
        InitializeComponent();
    }

    protected override async Task ViewReadyAsync()
    {
        _timeWork = _command!.GetTimeworkView();
        _timeWork.Dock = DockStyle.Fill;

        tabHours.Controls.Add((Control)_timeWork);
        DisposeWith(_timeWork);

        // Until these awaits finish, both tabs keep their designer-enabled state. With the
        // fallback command, both end up disabled.
        tabMachines.PageEnabled = await _command!.HasMachinesReadAccessAsync();
        tabWorkers.PageEnabled = await _command!.HasWorkersReadAccessAsync();
    }

    private void tabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
    {
        if (e.Page == tabMachines)
        {
            // An empty tab means its subview has not been built yet. Later selections reuse the
            // one already added.
            if (tabMachines.Controls.Count == 0)
            {
                var machinesView = _command!.GetMachinesView();
                machinesView.Dock = DockStyle.Fill;
                // The callback ignores both of its arguments and dereferences _timeWork, which
                // only ViewReadyAsync assigns.
                machinesView.OnAsyncMachinesModified((_, _) => _timeWork!.ReloadWorkUnitsAsync());
                tabMachines.Controls.Add((Control)machinesView);
                DisposeWith(machinesView);
            }
        }
        else if (e.Page == tabWorkers)
        {
            if (tabWorkers.Controls.Count == 0)
            {
                var workersView = _command!.GetWorkersView();
                workersView.Dock = DockStyle.Fill;
                workersView.OnAsyncWorkersModified((_, _) => _timeWork!.ReloadWorkUnitsAsync());
                tabWorkers.Controls.Add((Control)workersView);
                DisposeWith(workersView);
            }
        }
    }
}
