/*
 * Builds the time-registration settings screen in code. A table of caption, editor and settings
 * member lays out the rows on a top panel, each bound to `bindSrcSettings` through EditValue. Two
 * look-ups pick the worker and machine fee codes; each shares its list with a grid. The presenter
 * fills Settings, WorkerFeeCodes and MachineFeeCodes. Save sends the result through the command,
 * but only when the user has the write right.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using System.Windows.Forms;
using Misazo.MeldeVan.Domain.Enums;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Module.Properties;

namespace Misazo.MeldeVan.Module.Views.Settings.TimeRegistration;

/// <summary>
/// The screen for ITimeRegistrationView: one editor for each value of the settings, bound through a
/// BindingSource, the default worker and machine fee codes chosen from the two lists, which are
/// also shown in grids; Save goes to the command the presenter passes in WithCommand.
/// </summary>
public class TimeRegistrationView : UserControlWithProgressBar, ITimeRegistrationView
{
    private ITimeRegistrationViewCommand _command;
    private readonly BindingSource bindSrcSettings = new() { DataSource = typeof(TimeRegistrationSettings) };
    private readonly LookUpEdit _lookUpWorkerFeeCode = new();
    private readonly LookUpEdit _lookUpMachineFeeCode = new();
    private readonly GridControl _gridWorkerFeeCodes = new() { Dock = DockStyle.Fill };
    /// <summary>
    /// The machine grid is docked at the bottom with a fixed height of 160. The worker grid takes
    /// the remaining space.
    /// </summary>
    private readonly GridControl _gridMachineFeeCodes = new() { Dock = DockStyle.Bottom, Height = 160 };

    public TimeRegistrationView(ITimeRegistrationViewCommand command)
    {
        _command = command;
        var panel = new PanelControl { Dock = DockStyle.Top };
        var dayStart = new DateEdit();
        var dayEnd = new DateEdit();
        foreach (var time in new[] { dayStart, dayEnd })
        {
            // The chained assignment gives both the display format and the edit format the "t"
            // short-time pattern, so the date editors show and edit only the time of day.
            time.Properties.DisplayFormat.FormatString = time.Properties.EditFormat.FormatString = "t";
        }

        foreach (var lookUp in new[] { _lookUpWorkerFeeCode, _lookUpMachineFeeCode })
        {
            // Each look-up shows a fee code's Description but stores its Id. The bound
            // WorkerFeeCodeId and MachineFeeCodeId therefore receive ids.
            lookUp.Properties.DisplayMember = nameof(Domain.Entities.FeeCode.Description);
            lookUp.Properties.ValueMember = nameof(Domain.Entities.FeeCode.Id);
        }

        // Row position: each row adds the editor's height plus 6 pixels. If every editor were 20
        // pixels tall, the seven rows would end at y = 8 + 7 × 26 = 190.
        var y = 8;
        foreach (var (caption, editor, member) in new (string, BaseEdit, string)[]
                 {
                     (Resources.DayStartTime, dayStart, nameof(TimeRegistrationSettings.DayStartTime)),
                     (Resources.DayEndTime, dayEnd, nameof(TimeRegistrationSettings.DayEndTime)),
                     (Resources.DayWorkload, new TextEdit(), nameof(TimeRegistrationSettings.DayWorkload)),
                     (Resources.RegularCost, new TextEdit(), nameof(TimeRegistrationSettings.RegularCost)),
                     (Resources.SocialIrregularCost, new TextEdit(), nameof(TimeRegistrationSettings.SocialIrregularCost)),
                     (Resources.WorkerFeeCode, _lookUpWorkerFeeCode, nameof(TimeRegistrationSettings.WorkerFeeCodeId)),
                     (Resources.MachineFeeCode, _lookUpMachineFeeCode, nameof(TimeRegistrationSettings.MachineFeeCodeId)),
                 })
        {
            panel.Controls.Add(new LabelControl { Text = caption, Location = new System.Drawing.Point(8, y + 3), Width = 160 });
            editor.Location = new System.Drawing.Point(176, y);
            editor.Width = 200;
            // formattingEnabled is true, so typed text is converted to each settings member's
            // type.
            editor.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcSettings, member, true));
            panel.Controls.Add(editor);
            y += editor.Height + 6;
        }

        // Sizes the panel to fit its rows. In the example above, 190 + 2 gives 192.
        panel.Height = y + 2;
        var save = new SimpleButton { Dock = DockStyle.Bottom, Text = Resources.Save };
        save.Click += async (_, _) =>
        {
            // Without the write right the click is ignored silently.
            if (_command.HasWriteRight(Domain.Enums.Right.SettingsTimeReg))
                await WithProgressBarAsync(_command.SaveAsync);
        };
        Controls.Add(_gridWorkerFeeCodes);
        Controls.Add(_gridMachineFeeCodes);
        // WinForms docks controls in reverse order of adding. So save goes to the bottom first,
        // then the panel to the top, then the machine grid above save, and the worker grid fills
        // what is left. Reordering these calls changes the layout.
        Controls.Add(panel);
        Controls.Add(save);
    }

    public void WithCommand(ITimeRegistrationViewCommand command) => _command = command;

    protected override Task ViewReadyAsync() => WithProgressBarAsync(_command.ViewReadyAsync);

    public TimeRegistrationSettings Settings
    {
        // Returns null until the presenter assigns a settings object, because DataSource starts as
        // a Type.
        get => bindSrcSettings.DataSource as TimeRegistrationSettings;
        set => bindSrcSettings.DataSource = value;
    }

    public List<Domain.Entities.FeeCode> WorkerFeeCodes
    {
        // The cast returns null before anything has been assigned. The getter reads back only the
        // grid's source.
        get => (List<Domain.Entities.FeeCode>)_gridWorkerFeeCodes.DataSource;
        // The same list instance feeds both the grid and the look-up, so the choices offered
        // always match the rows shown.
        set => _gridWorkerFeeCodes.DataSource = _lookUpWorkerFeeCode.Properties.DataSource = value;
    }

    public List<Domain.Entities.FeeCode> MachineFeeCodes
    {
        get => (List<Domain.Entities.FeeCode>)_gridMachineFeeCodes.DataSource;
        // As with worker codes, a single assignment updates both the grid and the look-up.
        set => _gridMachineFeeCodes.DataSource = _lookUpMachineFeeCode.Properties.DataSource = value;
    }
}
