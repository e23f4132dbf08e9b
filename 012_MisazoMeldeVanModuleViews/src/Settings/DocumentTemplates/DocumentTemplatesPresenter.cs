/*
 * Backs the document-template settings screen by handing the view one command object whose
 * delegates call back into this presenter to list, load, save, soft-delete and create templates.
 * Every data operation is a MediatR request. New templates start from a generated blank report
 * layout, an embedded demo layout or a file's bytes, and each is saved before it is returned.
 */
using Autofac.Features.AttributeFilters;
using DevExpress.Data.Filtering;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Sql;
using DevExpress.XtraReports.UI;
using MediatR;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Application.CustomReport.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Domain;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Module.Views.Settings.DocumentTemplates;

public class DocumentTemplatesPresenter : Presenter<IDocumentTemplatesView>
{
    private readonly ISqlServerInfo _server;
    private readonly IMediator _mediator;
    private readonly IWorkspace _workspace;

    public DocumentTemplatesPresenter(IDocumentTemplatesView view,
        ISqlServerInfo server,
        [KeyFilter("ModalWindows")] IWorkspace workspace,
        IMediator mediator) : base(view)
    {
        _server = server;
        _workspace = workspace;
        _mediator = mediator;
        // This runs after the fields are assigned because the delegates capture this presenter,
        // and the template load is sent inline instead of through a named method.
        View.WithCommand(new DocumentTemplatesViewCommand(
            ViewReadyAsync,
            template => _mediator.Send(new LoadTemplate(template)),
            SaveAsync,
            DeleteAsync,
            GetWorkspace,
            GetConnectionParameters,
            CreateXtraReportAsync,
            CreateFromFileAsync));
    }

    private Task<List<DocumentTemplate>> GetTemplatesAsync() => _mediator.Send(new GetAllDocumentTemplates());

    private async Task ViewReadyAsync()
    {
        View.Templates = await GetTemplatesAsync();
    }

    private async Task SaveAsync(DocumentTemplate template)
    {
        await _mediator.Send(new Save(template, false));
    }

    private async Task DeleteAsync(DocumentTemplate template)
    {
        await _mediator.Send(new SoftDelete(template));
    }

    private IWorkspace GetWorkspace() => _workspace;

    private DataConnectionParametersBase GetConnectionParameters()
    {
        // A new parameters object is built on each call from whatever connection string the server
        // info returns at that moment.
        return new CustomStringConnectionParameters(_server.GetConnectionString());
    }

    private async Task<DocumentTemplate> CreateXtraReportAsync(string name, bool demo)
    {
        // Demo mode uses the embedded resource whose name ends in Demo.repx, and otherwise a blank
        // layout comes from GetRepxBytes.
        var bytes = demo ? System.Reflection.Assembly
                            .GetExecutingAssembly()
                            .GetEmbeddedResource(c => c.EndsWith("Demo.repx"))
                        : GetRepxBytes();
        var template = new DocumentTemplate
        {
            Id = Guid.CreateVersion7(),
            Name = name,
            OutputFormat = ReportOutputFormat.Pdf,
            Document = bytes,
            Module = demo ? AppModule.Module : AppModule.Main
        };

        // The template is saved before it is returned, so the caller never gets an unsaved new
        // template.
        await _mediator.Send(new Application.Shared.Command.Save(template, false));
        return template;
    }

    private async Task<DocumentTemplate> CreateFromFileAsync(string name, string fileName)
    {
        var template = new DocumentTemplate
        {
            Id = Guid.CreateVersion7(),
            Name = name.Truncate(1000),
            OutputFormat = ReportOutputFormat.Pdf,
            Document = await File.ReadAllBytesAsync(fileName).ConfigureAwait(false)
        };
        await _mediator.Send(new Application.Shared.Command.Save(template, false));
        return template;
    }

    private static byte[] GetRepxBytes()
    {
        // The data source holds only a connection name and empty SQL Server parameters, so no
        // server details are filled in here.
        using var ds = new SqlDataSource
        {
            ConnectionName = "MeldeVan_Connection",
            Name = "sqlDataSource1",
            ConnectionParameters = new MsSqlConnectionParameters()
        };
        using var report = new XtraReport
        {
            DataSource = ds
        };
        var parameters = new ReportParameters().GetXtraReportParameters();
        report.Parameters.AddRange(parameters);
        using var ms = new MemoryStream();
        report.SaveLayoutToXml(ms);
        // ToArray copies the buffer, so the returned bytes outlive the disposal of the stream,
        // report and data source when the method ends.
        var bytes = ms.ToArray();
        return bytes;
    }
}
