/*
 * Hosts a navigation accordion beside a panel that embeds the project statistics view. When the
 * view is ready, it checks write access behind the progress bar. It then asks the command for the
 * statistics view and docks it to fill the right panel. Each accordion button calls the command's
 * ShowView with its own args type.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.MasterProject.Views.ProjectStatistics;

namespace Misazo.MeldeVan.MasterProject.Views.ProjectBoard;

[Localization("fbb94c48-72a1-44ca-b155-cbf38c88a3b4")]
public partial class ProjectBoardView : UserControlWithProgressBar, IProjectBoardView
{
    private IProjectBoardViewCommand _command;
    private IProjectStatisticsView _statisticsView;

    public void WithCommand(IProjectBoardViewCommand command)
    {
        this._command = command;
    }

    private bool CanWrite { get; set; }

    public ProjectBoardView(IProjectBoardViewCommand command)
    {
        _command = command;
        InitializeComponent();
        // The budget entry is hidden from the start, and nothing in this class shows it again.
        btnBudget.Visible = false;
    }

    protected override async Task ViewReadyAsync()
    {
        await WithProgressBarAsync(async () =>
        {
            CanWrite = await _command.HasWriteAccessAsync();
        });
            
        _statisticsView = _command.GetProjectStatisticsView();
        _statisticsView.Dock = System.Windows.Forms.DockStyle.Fill;
        rightPanel.Controls.Add((System.Windows.Forms.Control)_statisticsView);
    
        EnableControls();
    }

    public override Task ReloadAsync()
    {
        // Until ViewReadyAsync has attached the statistics view there is nothing to reload, so a
        // finished task is returned.
        return _statisticsView == null ? Task.CompletedTask : WithProgressBarAsync(_statisticsView.ReloadAsync);
    }

    private void btnBudget_Click(object sender, EventArgs e)
    {
        _command.ShowView(new ShowMasterBudgetArgs());
    }

    private void btnProjectInfo_Click(object sender, EventArgs e)
    {
        _command.ShowView(new ShowMasterProjectInfoArgs());
    }

    private void EnableControls()
    {
    }
}
