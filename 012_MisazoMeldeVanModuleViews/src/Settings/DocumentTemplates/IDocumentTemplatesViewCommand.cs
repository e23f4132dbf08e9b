/*
 * Defines the operations the document-templates view can ask for, each with a default body. The
 * async actions complete at once. The factories return a fresh empty DocumentTemplate, a new
 * WindowWorkspace or Access97 connection parameters.
 */
using DevExpress.DataAccess.ConnectionParameters;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Settings.DocumentTemplates;

[DelegatingContractImplementation]
public interface IDocumentTemplatesViewCommand : ICommand
{
    Task ViewReadyAsync() => Task.CompletedTask;

    Task LoadTemplateAsync(DocumentTemplate template) => Task.CompletedTask;

    Task SaveAsync(DocumentTemplate template) => Task.CompletedTask;

    Task DeleteAsync(DocumentTemplate template) => Task.CompletedTask;

    IWorkspace GetWorkspace() => new WindowWorkspace();

    DataConnectionParametersBase GetConnectionParameters() => new Access97ConnectionParameters();

    /// <summary>
    /// The default ignores both name and demo and returns a blank template.
    /// </summary>
    Task<DocumentTemplate> CreateXtraReportAsync(string name, bool demo) => Task.FromResult(new DocumentTemplate());

    Task<DocumentTemplate> CreateFromFileAsync(string name, string fileName) => Task.FromResult(new DocumentTemplate());
}
