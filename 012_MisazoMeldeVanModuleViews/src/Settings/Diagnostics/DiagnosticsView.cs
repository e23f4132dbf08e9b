/*
 * A diagnostics settings control that shows two read-only rich-text policy documents and two check
 * boxes bound through bindSrcSettings to a SettingsModel. Once the view is ready it calls the
 * command's ViewReady, and from then on each property change in the bound model calls Save with
 * the current Settings. DiagnosticsViewCommand adapts optional delegates to the command interface.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.Settings.Diagnostics.Models;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Settings.Diagnostics;

[Localization("bf00693e-9fef-4d91-aabb-3f7df9c64f97")]
public partial class DiagnosticsView : UserControlEx, IDiagnosticsView
{
    private IDiagnosticsViewCommand _command;

    public void WithCommand(IDiagnosticsViewCommand command)
        => _command = command;

    public SettingsModel Settings
    {
        // Yields null while DataSource is still the type that the designer assigned, because the
        // "as" cast fails.
        get => bindSrcSettings.DataSource as SettingsModel;
        set => bindSrcSettings.DataSource = value;
    }

    /// <summary>
    /// These are write-only and load the bytes as an OpenXml document.
    /// </summary>
    public byte[] UsageStatisticsPolicy { set => editUsageStatisticsPolicy.OpenXmlBytes = value; }
    public byte[] ErrorReportingPolicy { set => editErrorReportingPolicy.OpenXmlBytes = value; }

    public DiagnosticsView(IDiagnosticsViewCommand command)
    {
        _command = command;
        InitializeComponent();
        groupGlobalSettings.Text = Resources.Diagnostics;
    }

    protected override Task ViewReadyAsync()
    {
        _command.ViewReady();
        // Only ItemChanged triggers Save; toggling a check box raises it immediately because of
        // OnPropertyChanged binding. Replacing Settings raises a Reset, which does not save.
        bindSrcSettings.ListChanged += (_,  args) =>
        {
            if (args.ListChangedType == System.ComponentModel.ListChangedType.ItemChanged)
                _command.Save(Settings);
        };
        return Task.CompletedTask;
    }
}

[DelegatingContractImplementation]
public interface IDiagnosticsViewCommand : ICommand
{
    /// <summary>
    /// Default bodies are empty, so a member that is not supplied does nothing.
    /// </summary>
    void ViewReady() {}

    void Save(SettingsModel model) {}
}

public class DiagnosticsViewCommand : IDiagnosticsViewCommand
{
    private readonly Action _viewReady;
    private readonly Action<SettingsModel> _save;
    private readonly IDiagnosticsViewCommand _impl = new DefaultImplementation();

    public DiagnosticsViewCommand(Action viewReady = null, Action<SettingsModel> save = null)
    {
        // A null delegate falls back to the no-op default, so neither field is ever null.
        _viewReady = viewReady ?? _impl.ViewReady;
        _save = save ?? _impl.Save;
    }

    public void ViewReady() => _viewReady();

    public void Save(SettingsModel model) => _save(model);

    /// <summary>
    /// Default interface members are reachable only through an interface reference, which is why
    /// _impl is typed as the interface.
    /// </summary>
    private class DefaultImplementation : IDiagnosticsViewCommand;
}
