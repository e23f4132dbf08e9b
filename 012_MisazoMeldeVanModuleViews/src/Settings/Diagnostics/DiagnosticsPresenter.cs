/*
 * Presents the diagnostics settings. The constructor hands the view a command that wraps ViewReady
 * and Save, so the view decides when each runs. ViewReady copies the current settings into a model
 * and loads two culture-specific policy documents from embedded resources. Save writes the two
 * reporting flags back, persists them and then announces the change.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Settings;
using Misazo.MeldeVan.Module.Views.Settings.Diagnostics.Models;
using Misazo.MeldeVan.Shared.Extensions;
using SettingsModel = Misazo.MeldeVan.Module.Views.Settings.Diagnostics.Models.SettingsModel;

namespace Misazo.MeldeVan.Module.Views.Settings.Diagnostics;

public class DiagnosticsPresenter : Presenter<IDiagnosticsView>
{
    private readonly IMeldeVanSettings _settings;
    private readonly IEventAggregator _eventAggregator;

    public DiagnosticsPresenter(IDiagnosticsView view, IMeldeVanSettings settings, IEventAggregator eventAggregator)
        : base(view)
    {
        _settings = settings;
        _eventAggregator = eventAggregator;

        View.WithCommand(new DiagnosticsViewCommand(ViewReady, Save));
    }

    private void ViewReady()
    {
        View.Settings = new SettingsModel(_settings);
        View.ErrorReportingPolicy = GetErrorReportingPolicy();
        View.UsageStatisticsPolicy = GetUsageStatisticsPolicy();
    }

    private void Save(SettingsModel settings)
    {
        _settings.SendErrorReports = settings.SendErrorReports;
        _settings.SendUsageStatistics = settings.SendUsageStatistics;
        // Persisting before publishing means the event always follows a completed Write. The event
        // carries the model's flags rather than rereading the settings object.
        _settings.Write();
        _eventAggregator.Publish(new LoggingSettingsChangedArgs(settings.SendErrorReports, settings.SendUsageStatistics));
    }

    /// <summary>
    /// Every hyphen in the composed name becomes an underscore. For example, a culture that renders
    /// as en-US looks up en_US.ErrorReporting.docx.
    /// </summary>
    private byte[] GetErrorReportingPolicy() => GetResource($"{_settings.Culture}.ErrorReporting.docx".Replace('-', '_'));

    private byte[] GetUsageStatisticsPolicy() => GetResource($"{_settings.Culture}.UsageStatistics.docx".Replace('-', '_'));

    /// <summary>
    /// The resource is matched by the end of its name, because embedded resource names carry a
    /// namespace prefix ahead of the file name.
    /// </summary>
    private static byte[] GetResource(string name) =>
        System.Reflection.Assembly.GetExecutingAssembly().GetEmbeddedResource(c => c.EndsWith(name));
}
