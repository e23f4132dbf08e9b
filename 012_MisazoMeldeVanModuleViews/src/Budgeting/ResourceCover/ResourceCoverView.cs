using System;
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using System.Windows.Forms;
using DevExpress.XtraGrid;

namespace Misazo.MeldeVan.Module.Views.Budgeting.ResourceCover;

/// <summary>
/// The screen for IResourceCoverView: the lists it is given are shown in grids, and its requests go to the
/// command the presenter passes in WithCommand.
/// </summary>
public class ResourceCoverView : MeldeVanDialog, IResourceCoverView
{
    private IResourceCoverViewCommand _command;
    private readonly GridControl _gridResourceGroups = new() { Dock = DockStyle.Fill };
    private readonly GridControl _gridResources = new() { Dock = DockStyle.Bottom, Height = 160 };

    public ResourceCoverView(IResourceCoverViewCommand command)
    {
        _command = command;
        CreateButtons([DialogResult.OK, DialogResult.Cancel],
            buttons => buttons[DialogResult.OK].OnAsyncClick(BtnOk_ClickAsync).DisposeWhen(this));
        Controls.Add(_gridResourceGroups);
        Controls.Add(_gridResources);
    }

    public void WithCommand(IResourceCoverViewCommand command) => _command = command;

    private async Task BtnOk_ClickAsync(object sender, EventArgs e)
    {
        // The dialog closes with OK only after the save has finished; a refused save (an invoiced
        // post) is shown and the dialog stays open.
        DialogResult = DialogResult.None;
        if (Resources is { } resources && !await _command.SaveAsync(resources))
        {
            ShowWarning(Properties.Resources.PostIsInvoiced);
            return;
        }
        DialogResult = DialogResult.OK;
    }

    protected override Task ViewReadyAsync() => WithProgressBarAsync(_command.ViewReadyAsync);

    public List<ResourceGroup> ResourceGroups { set => _gridResourceGroups.DataSource = value; }

    public List<Resource> Resources { get => (List<Resource>)_gridResources.DataSource; set => _gridResources.DataSource = value; }

}
