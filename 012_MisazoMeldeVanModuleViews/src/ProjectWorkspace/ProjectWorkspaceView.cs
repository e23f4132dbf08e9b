/*
 * Hosts a tab workspace that fills this control and shows the project board as its first tab once
 * the view is ready. The board view itself comes from the command, which can be replaced through
 * WithCommand any time before ViewReadyAsync runs. Handlers on the workspace close the active tab
 * from the header close button and hide that button whenever the board's tab is activated, so the
 * board stays open while other tabs can be closed. The constructor registers a dispose action that
 * reverses its own setup.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.ProjectBoard;

namespace Misazo.MeldeVan.Module.Views.ProjectWorkspace;

[Localization("ba2257ec-c8a9-4e88-a276-2160f570adde")]
public partial class ProjectWorkspaceView : UserControlEx, IProjectWorkspaceView, IProjectWorkspace
{
    /// <summary>
    /// Not readonly because WithCommand can swap it after construction; ViewReadyAsync reads it
    /// only then, so the command present at that moment decides which board view is shown.
    /// </summary>
    private IProjectWorkspaceViewCommand _command;

    private readonly XtraTabWorkspace _tabWorkspace;

    public void WithCommand(IProjectWorkspaceViewCommand command)
    {
        _command = command;
    }

    public IWorkspace Workspace => _tabWorkspace;

    public Guid ProjectId { get; private set; }

    /// <summary>
    /// Yields null until a board has been shown, for example before ViewReadyAsync has run, and
    /// only the first board is returned if several were shown.
    /// </summary>
    public IProjectBoardView ProjectBoard => _tabWorkspace.SmartParts
        .OfType<IProjectBoardView>()
        .FirstOrDefault();

    public ProjectWorkspaceView(IProjectWorkspaceViewCommand command)
    {
        _command = command;
        InitializeComponent();

        // The close button sits once in the tab control header rather than on each page, so the
        // click handler has no page of its own and closes whatever part is active.
        _tabWorkspace = new XtraTabWorkspace
        {
            Dock = DockStyle.Fill,
            MultiLine = DevExpress.Utils.DefaultBoolean.False,
            ClosePageButtonShowMode = ClosePageButtonShowMode.InTabControlHeader
        };
        _tabWorkspace.CloseButtonClick += _tabWorkSpace_CloseButtonClick;
        _tabWorkspace.SmartPartActivated += _tabWorkspace_SmartPartActivated;
        Controls.Add(_tabWorkspace);

        // Detaches both handlers before the workspace is disposed, then clears Controls, since the
        // workspace was added there above.
        DisposeWith(() =>
        {
            _tabWorkspace.CloseButtonClick -= _tabWorkSpace_CloseButtonClick;
            _tabWorkspace.SmartPartActivated -= _tabWorkspace_SmartPartActivated;
            _tabWorkspace.Dispose();
            Controls.Clear();
        });
    }

    protected override Task ViewReadyAsync()
    {
        var view = _command.GetProjectBoardView();
        view.Dock = DockStyle.Fill;
        // The callback fills the tab's caption from the localized resources and sets its icon
        // before the page appears.
        _tabWorkspace.Show(view, (XtraTabSmartPartInfo info) =>
        {
            info.Text = Properties.Resources.ProjectBoard;
            info.Image = Images.Properties.Resources.window_16x16;
        });
        return Task.CompletedTask;
    }

    private void _tabWorkSpace_CloseButtonClick(object sender, EventArgs e)
    {
        _tabWorkspace.Close(_tabWorkspace.ActiveSmartPart);
    }

    private void _tabWorkspace_SmartPartActivated(object sender, WorkspaceEventArgs e)
    {
        // Runs on each activation, so the board's page gets its close button turned off every time
        // it becomes active; other pages keep theirs.
        if (e.SmartPart is IProjectBoardView)
        {
            _tabWorkspace.SelectedTabPage.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
        }
    }

    /// <summary>
    /// Only stored here; nothing else in this view reads ProjectId.
    /// </summary>
    public void SetProjectId(Guid projectId)
    {
        ProjectId = projectId;
    }

    #region IView

    /// <inheritdoc/>
    Size IView.Size => Size;

    /// <inheritdoc/>
    int IView.Width { get => Width; set => Width = value; }

    /// <inheritdoc/>
    int IView.Height { get => Height; set => Height = value; }

    /// <inheritdoc/>
    bool IView.IsViewReady => IsViewReady;

    /// <inheritdoc/>
    void IView.CreateControl() { CreateControl(); }

    /// <inheritdoc/>
    void IView.DisposeWith(IDisposable[] disposables) { DisposeWith(disposables); }

    #endregion
}
