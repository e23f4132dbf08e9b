/*
 * Turns optional delegates into the project report view's command, which covers view readiness,
 * filter changes, help, custom report sources, default project settings and a user-defined schema.
 * Each public member only invokes a stored delegate. The constructor keeps the caller's delegate
 * when one is given and otherwise falls back to the interface's default body, reached through the
 * empty nested DefaultImplementation. Because that choice is made once at construction, later
 * calls never test for null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;

namespace Misazo.MeldeVan.Module.Views.ProjectReport;

using System;
using CompositeUI.Presentation;
using Generator;

public class ProjectReportViewCommand
    : IProjectReportViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Task> _filterChangedAsync;

    private readonly Action<HelpChapters> _showHelp;
    private readonly Func<Task<List<ICustomReportSource>>> _getCustomReportsAsync;
    private readonly Func<Task<ReadOnlyDefaultProjectSettings>> _getDefaultProjectSettingsAsync;
    private readonly Func<Task<IOpenApiSchema>> _getUserDefinedSchemaAsync;

    /// <summary>
    /// This is initialized before the constructor body runs, so the fallback method groups below
    /// can bind to it.
    /// </summary>
    private readonly IProjectReportViewCommand _impl = new DefaultImplementation();

    public ProjectReportViewCommand(Func<Task> viewReadyAsync = null,
        Func<Task> filterChangedAsync = null, Action<HelpChapters> showHelp = null,
        Func<Task<List<ICustomReportSource>>> getCustomReportsAsync = null,
        Func<Task<ReadOnlyDefaultProjectSettings>> getDefaultProjectSettingsAsync = null,
        Func<Task<IOpenApiSchema>> getUserDefinedSchemaAsync = null)
    {
        // Null arguments fall back one at a time, so a caller may supply only the handlers it
        // needs and leave the rest at their defaults.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _filterChangedAsync = filterChangedAsync ?? _impl.FilterChangedAsync;
        _showHelp = showHelp ?? _impl.ShowHelp;
        _getCustomReportsAsync = getCustomReportsAsync ?? _impl.GetCustomReportsAsync;
        _getDefaultProjectSettingsAsync = getDefaultProjectSettingsAsync ?? _impl.GetDefaultProjectSettingsAsync;
        _getUserDefinedSchemaAsync = getUserDefinedSchemaAsync ?? _impl.GetUserDefinedSchemaAsync;
    }

    public Task ViewReadyAsync()
    {
        return _viewReadyAsync();
    }

    public Task FilterChangedAsync()
    {
        return _filterChangedAsync();
    }

    public void ShowHelp(HelpChapters chapter)
    {
        _showHelp(chapter);
    }

    public Task<List<ICustomReportSource>> GetCustomReportsAsync()
    {
        return _getCustomReportsAsync();
    }

    public Task<ReadOnlyDefaultProjectSettings> GetDefaultProjectSettingsAsync()
    {
        return _getDefaultProjectSettingsAsync();
    }

    public Task<IOpenApiSchema> GetUserDefinedSchemaAsync()
    {
        return _getUserDefinedSchemaAsync();
    }

    /// <summary>
    /// It declares no members and exists only to make the interface's default bodies callable as
    /// instance methods.
    /// </summary>
    private class DefaultImplementation : IProjectReportViewCommand
    {
    }
}
