using System.ComponentModel;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Module.Properties;

namespace Misazo.MeldeVan.Module.Views.Settings.SimpleAddition;

/// <summary>
/// Edits the two letter texts a new simple addition starts with; every edit saves the project
/// defaults.
/// </summary>
public partial class SimpleAdditionView : UserControlWithProgressBar, ISimpleAdditionView
{
    private ISimpleAdditionViewCommand _command;

    public void WithCommand(ISimpleAdditionViewCommand command) => _command = command;

    public DefaultProjectSettings DefaultProjectSettings
    {
        get => bindSrcDefaultProjectSettings.DataSource as DefaultProjectSettings;
        set => bindSrcDefaultProjectSettings.DataSource = value;
    }

    public SimpleAdditionView(ISimpleAdditionViewCommand command)
    {
        _command = command;
        InitializeComponent();
    }

    protected override async Task ViewReadyAsync()
    {
        await WithProgressBarAsync(_command.ViewReadyAsync);

        richText1.Title = groupControl1.Text;
        richText2.Title = groupControl2.Text;

        // Subscribed last, so binding the loaded settings does not itself trigger a save.
        bindSrcDefaultProjectSettings.OnAsyncListChanged(bindSrcDefaultProjectSettings_ListChangedAsync);
    }

    private Task bindSrcDefaultProjectSettings_ListChangedAsync(object sender, ListChangedEventArgs e)
    {
        if (e.ListChangedType != ListChangedType.ItemChanged)
            return Task.CompletedTask;

        return _command.SaveDefaultProjectSettingsAsync();
    }
}
