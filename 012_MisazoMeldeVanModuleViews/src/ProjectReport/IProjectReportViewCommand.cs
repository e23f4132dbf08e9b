/*
 * Declares the commands a project report view can invoke: signalling that the view is ready,
 * reacting to a filter change, opening a help chapter, and loading custom reports, default project
 * settings and the user-defined project schema. Each member has a default body that does nothing
 * or returns an empty result, so these calls still complete when no behaviour is supplied.
 */
using Microsoft.OpenApi;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.UserDefinedSchema.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;

namespace Misazo.MeldeVan.Module.Views.ProjectReport;

[DelegatingContractImplementation]
public interface IProjectReportViewCommand : ICommand
{
    public Task ViewReadyAsync() => Task.CompletedTask;

    public Task FilterChangedAsync() => Task.CompletedTask;

    public void ShowHelp(HelpChapters chapter) { }

    public Task<List<ICustomReportSource>> GetCustomReportsAsync()
        => Task.FromResult(new List<ICustomReportSource>());

    public Task<ReadOnlyDefaultProjectSettings> GetDefaultProjectSettingsAsync()
        => Task.FromResult(new ReadOnlyDefaultProjectSettings());

    public Task<IOpenApiSchema> GetUserDefinedSchemaAsync() => Task.FromResult<IOpenApiSchema>(new OpenApiSchema());
}
