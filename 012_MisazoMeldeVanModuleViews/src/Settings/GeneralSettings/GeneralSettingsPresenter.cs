using System.ComponentModel;
using MediatR;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Infrastructure.Settings;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.Settings.GeneralSettings.Models;

namespace Misazo.MeldeVan.Module.Views.Settings.GeneralSettings;

/// <summary>
/// The command has no members, so the presenter saves by itself: application settings go back to
/// the settings file as the model changes, project defaults to the database as they change.
/// </summary>
public class GeneralSettingsPresenter : Presenter<IGeneralSettingsView>
{
    private readonly IMeldeVanSettings _settings;
    private readonly IMediator _mediator;
    private readonly SettingsModel _model;
    private bool _saving;

    public GeneralSettingsPresenter(IGeneralSettingsView view,
                                    IMeldeVanSettings settings,
                                    ILanguageSet languageSet,
                                    IMediator mediator) : base(view)
    {
        _settings = settings;
        _mediator = mediator;

        // The cultures are given first, so the view has its choices when the model is bound.
        View.SupportedCultures = [.. languageSet.SupportedCultures];

        _model = new SettingsModel(settings);
        _model.PropertyChanged += Model_PropertyChanged;
        View.MeldeVanSettings = _model;

        View.RunBeforeViewReady(ViewReadyAsync);
    }

    private async Task ViewReadyAsync()
    {
        var projectSettings = await _mediator.Send(new GetDefaultProjectSettings());
        View.ProjectSettings = projectSettings;

        // Subscribed after loading, so only the user's edits are saved.
        if (projectSettings is not null)
        {
            projectSettings.PropertyChanged += ProjectSettings_PropertyChanged;
        }
    }

    /// <summary>
    /// Copies the model back into the settings file and writes it.
    /// </summary>
    private void Model_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        _settings.Culture = _model.Culture;
        _settings.DpiMode = _model.DpiMode;
        _settings.Write();
    }

    private async void ProjectSettings_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Changes made while saving (the stamps the save sets) do not start another save.
        if (_saving)
        {
            return;
        }

        _saving = true;
        try
        {
            await _mediator.Send(new SaveDefaultProjectSettings(View.ProjectSettings));
        }
        finally
        {
            _saving = false;
        }
    }
}
