using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using System.Windows.Forms;
using Misazo.MeldeVan.Domain.Enums;
using DevExpress.XtraGrid;
using Misazo.MeldeVan.Controls;

namespace Misazo.MeldeVan.Module.Views.Settings.TimeRegistration;

/// <summary>
/// The screen for ITimeRegistrationView: the lists it is given are shown in grids, and its requests go to the
/// command the presenter passes in WithCommand.
/// </summary>
public class TimeRegistrationView : UserControlWithProgressBar, ITimeRegistrationView
{
    private ITimeRegistrationViewCommand _command;
    private readonly GridControl _gridWorkerFeeCodes = new() { Dock = DockStyle.Fill };
    private readonly GridControl _gridMachineFeeCodes = new() { Dock = DockStyle.Bottom, Height = 160 };

    public TimeRegistrationView(ITimeRegistrationViewCommand command)
    {
        _command = command;
        var save = new DevExpress.XtraEditors.SimpleButton { Dock = DockStyle.Bottom, Text = Module.Properties.Resources.Save };
        save.Click += async (_, _) =>
        {
            if (_command.HasWriteRight(Domain.Enums.Right.SettingsTimeReg))
                await WithProgressBarAsync(_command.SaveAsync);
        };
        Controls.Add(save);
        Controls.Add(_gridWorkerFeeCodes);
        Controls.Add(_gridMachineFeeCodes);
    }

    public void WithCommand(ITimeRegistrationViewCommand command) => _command = command;

    protected override Task ViewReadyAsync() => WithProgressBarAsync(_command.ViewReadyAsync);

    public TimeRegistrationSettings Settings { get; set; }

    public List<Domain.Entities.FeeCode> WorkerFeeCodes { get => (List<Domain.Entities.FeeCode>)_gridWorkerFeeCodes.DataSource; set => _gridWorkerFeeCodes.DataSource = value; }

    public List<Domain.Entities.FeeCode> MachineFeeCodes { get => (List<Domain.Entities.FeeCode>)_gridMachineFeeCodes.DataSource; set => _gridMachineFeeCodes.DataSource = value; }
}
