using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using System.Windows.Forms;
using Misazo.MeldeVan.Domain.Enums;
using DevExpress.XtraGrid;
using Misazo.MeldeVan.Controls;

namespace Misazo.MeldeVan.Module.Views.Settings.Company;

/// <summary>
/// The screen for ICompanyView: the lists it is given are shown in grids, and its requests go to the
/// command the presenter passes in WithCommand.
/// </summary>
public class CompanyView : UserControlWithProgressBar, ICompanyView
{
    private ICompanyViewCommand _command;

    public CompanyView(ICompanyViewCommand command)
    {
        _command = command;
        var save = new DevExpress.XtraEditors.SimpleButton { Dock = DockStyle.Bottom, Text = Module.Properties.Resources.Save };
        save.Click += async (_, _) =>
        {
            if (_command.HasWriteRight(Domain.Enums.Right.SettingsCompany))
                await WithProgressBarAsync(_command.SaveAsync);
        };
        Controls.Add(save);
    }

    public void WithCommand(ICompanyViewCommand command) => _command = command;

    protected override Task ViewReadyAsync() => WithProgressBarAsync(_command.ViewReadyAsync);

    public Domain.Entities.Company Company { get; set; }
}
