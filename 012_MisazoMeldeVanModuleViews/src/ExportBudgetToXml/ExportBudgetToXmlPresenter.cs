/*
 * Presents the budget-to-XML export dialog by handing its view one command object whose delegates
 * answer the view's queries and run the export. Each delegate forwards a request for the fixed
 * project and optional addition, subcontractor or outgoing invoice to MediatR, to the settings
 * object or to an NS 3459 exporter picked by schema version. The detected schema versions are
 * fetched once and cached in a field, and the automatic export branch reads that cache. So a
 * schema-version query (the version list or current version) must run before an export that leaves
 * the version as None.
 */
using Autofac.Features.Indexed;
using MediatR;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Standard.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Settings;
using Misazo.MeldeVan.Xml;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Module.Views.ExportBudgetToXml.Models;
using Misazo.MeldeVan.Xml.Models;
using Misazo.MeldeVan.Application.User.Query;

namespace Misazo.MeldeVan.Module.Views.ExportBudgetToXml;

public class ExportBudgetToXmlPresenter : Presenter<IExportBudgetToXmlView>
{
    /// <summary>
    /// Project scope for every query; the three optional ids below narrow it, and ExportAsync uses
    /// only the first one set, in the order addition, subcontractor, outgoing invoice.
    /// </summary>
    private readonly Guid _projectId;
    private readonly Guid? _additionId;
    private readonly Guid? _subcontractorId;
    private readonly Guid? _outgoingInvoiceId;
    private readonly IUser _user;
    private readonly IMeldeVanSettings _settings;
    /// <summary>
    /// Exporters keyed by schema version; indexing with a version picks the implementation
    /// registered for it.
    /// </summary>
    private readonly IIndex<Ns3459Version, IExportNs3459> _xmlExport;
    private readonly IMediator _mediator;

    public ExportBudgetToXmlPresenter(Guid projectId,
                                      Guid? additionId,
                                      Guid? subcontractorId,
                                      Guid? outgoingInvoiceId,
                                      IExportBudgetToXmlView view,
                                      IUser user,
                                      IMeldeVanSettings settings,
                                      IIndex<Ns3459Version, IExportNs3459> xmlExport,
                                      IMediator mediator)
        : base(view)
    {
        _projectId = projectId;
        _additionId = additionId;
        _subcontractorId = subcontractorId;
        _user = user;
        _settings = settings;
        _xmlExport = xmlExport;
        _mediator = mediator;
        _outgoingInvoiceId = outgoingInvoiceId;

        // All view interaction goes through these delegates, so the presenter has no other entry
        // points once constructed.
        View.WithCommand(new ExportBudgetToXmlViewCommand(
                             HasWriteAccessAsync,
                             GetProjectTypesAsync,
                             GetCurrentProjectTypeAsync,
                             GetXmlSchemaVersionsAsync,
                             GetCurrentXmlSchemaVersionAsync,
                             GetXmlExportFilesCountAsync,
                             GetXmlExportPathAsync,
                             ExportAsync,
                             SaveXmlExportPath,
                             GetPostsWithInvalidQuantityAsync,
                             HasNonZeroPostPriceAsync,
                             HasKrav0RequirementsAsync));
    }

    private Task<List<ListItem>> GetProjectTypesAsync()
    {
        return Task.FromResult(ProjectType.Budget.ToListItem(false));
    }

    private Task<ProjectType> GetCurrentProjectTypeAsync()
    {
        return _mediator.Send(new GetProjectType(_projectId, _additionId));
    }

    private async Task<List<ListItem>> GetXmlSchemaVersionsAsync()
    {
        Ns3459Version ns3459Version = await DetermineNs3459VersionAsync();
        // The list comes from the enum's ToListItem(false).
        List<ListItem> versionsList = Ns3459Version.None.ToListItem(false);
        // When the project's posts disagree on a version, an extra "original" entry mapped to None
        // is appended, letting the user keep each file's own detected version.
        if (ns3459Version == Ns3459Version.None)
        {
            versionsList.Add(new ListItem(Resources.Ns3459Original, Ns3459Version.None));
        }

        return versionsList;
    }

    private Task<Ns3459Version> GetCurrentXmlSchemaVersionAsync()
    {
        return DetermineNs3459VersionAsync();
    }

    private Task<int> GetXmlExportFilesCountAsync()
    {
        return _mediator.Send(new GetXmlExportFilesCount(_projectId, _additionId, _subcontractorId));
    }

    private Task<string> GetXmlExportPathAsync()
    {
        return Task.FromResult(_settings.ProjectXmlExportFolder);
    }

    /// <summary>
    /// Builds the export scope and data format, runs one or more exporters, and reports either all
    /// collected results or only the first exception's message.
    /// </summary>
    private async Task<ExportResult> ExportAsync(ExportOptions options)
    {
        XmlDataFormat dataFormat = options.XmlDataFormat;

        Guid? additionId = default;
        Guid? subcontractorId = default;
        Guid? outgoingInvoiceId = default;
        // Only one scope id is passed on: an addition wins over a subcontractor, which wins over
        // an outgoing invoice. The latter two also override the user's chosen format with
        // PriceRequest or Invoice respectively.
        if (_additionId != null)
        {
            additionId = _additionId;
        }
        else if (_subcontractorId != null)
        {
            subcontractorId = _subcontractorId;
            dataFormat = XmlDataFormat.PriceRequest;
        }
        else if (_outgoingInvoiceId != null)
        {
            outgoingInvoiceId = _outgoingInvoiceId;
            dataFormat = XmlDataFormat.Invoice;
        }

        List<XmlExportResult> results = new();
        try
        {
            // An explicit version exports once with that exporter; any other value, including
            // None, exports each detected schema entry with its own version.
            switch (options.Ns3459)
            {
                case Ns3459Version.NS34592_140:
                case Ns3459Version.NS34590_130:
                case Ns3459Version.NS34590_121:
                    XmlExportResult[] xmlExportResults =
                        await _xmlExport[options.Ns3459].ExportNs3459Async(_projectId, _user.Id,
                                                                       additionId, subcontractorId, outgoingInvoiceId, options.ProjectType, dataFormat, options.ConvertPostId,
                                                                       options.CombineFiles, false, options.WithDescription, options.Path);
                    results.AddRange(xmlExportResults);
                    break;
                default:
                    // Relies on _exportSchemaVersions already being filled by
                    // GetExportSchemaVersionsAsync, which the view's version queries trigger.
                    foreach (ExportSchemaVersion exportSchemaVersion in _exportSchemaVersions!)
                    {
                        if (exportSchemaVersion.Ns3459Version != Ns3459Version.None)
                        {
                            // Passing XmlProjectId restricts this call to the one XML project, so
                            // a project with entries at 130 and 140 gets one export per entry,
                            // each with its matching exporter.
                            XmlExportResult[] xmlExportResultsAutomatic = await _xmlExport[exportSchemaVersion.Ns3459Version].ExportNs3459Async(_projectId, _user.Id,
                                                                              additionId, subcontractorId, outgoingInvoiceId, options.ProjectType, dataFormat, options.ConvertPostId,
                                                                              options.CombineFiles, false, options.WithDescription, options.Path, exportSchemaVersion.XmlProjectId);
                            results.AddRange(xmlExportResultsAutomatic);
                        }
                        else
                        {
                            // Entries with no detectable version produce a result carrying a
                            // validation message instead of a file, so the user still sees which
                            // XML project was skipped.
                            results.Add(new XmlExportResult { FileName = exportSchemaVersion.XmlProjectId, SchemaValidationErrors = { Resources.CouldNotDetectSchemaVersion } });
                        }
                    }

                    break;
            }
        }
        catch (Exception e)
        {
            // Any failure discards results gathered so far; the caller only gets the exception
            // message.
            return new ExportResult { Error = e.Message };
        }

        return new ExportResult { Success = true, Results = results };
    }

    private async Task<bool> HasWriteAccessAsync()
    {
        UserPermission userPermission = await _mediator.Send(new GetCachedUserPermission(_user.Id, _projectId));
        // Export is allowed only when the user's cached project permission includes write rights
        // for ProjectExport.
        return userPermission.HasWriteRight(Right.ProjectExport);
    }

    private void SaveXmlExportPath(string path)
    {
        // Persists the chosen folder immediately so later exports default to it.
        _settings.ProjectXmlExportFolder = path;
        _settings.Write();
    }

    private Task<List<string>> GetPostsWithInvalidQuantityAsync()
    {
        // The property name AdditionIdId is the query's own.
        return _mediator.Send(new GetPostsWithInvalidQuantity(_projectId)
        {
            AdditionIdId = _additionId,
            SubcontractorId = _subcontractorId
        });
    }

    private Task<bool> HasNonZeroPostPriceAsync()
    {
        return _mediator.Send(new HasNonZeroPostPrice(_projectId, _additionId));
    }

    private Task<bool> HasKrav0RequirementsAsync()
    {
        return _mediator.Send(new HasKrav0Requirements(_projectId, _additionId, _subcontractorId));
    }

    /// <summary>
    /// Lazily filled once per presenter and never refreshed, so changes to the project's schema
    /// versions after the first query are not seen.
    /// </summary>
    ExportSchemaVersion[]? _exportSchemaVersions;

    private async Task<ExportSchemaVersion[]> GetExportSchemaVersionsAsync()
    {
        _exportSchemaVersions ??= await _mediator.Send(new GetExportSchemaVersion(_projectId, _additionId));
        return _exportSchemaVersions;
    }

    /// <summary>
    /// No entries yields NS34592_140; entries that all share one version yield that version, e.g.
    /// [130, 130] gives 130; mixed versions such as [130, 140] yield None, which sends ExportAsync
    /// down its per-entry branch.
    /// </summary>
    private async Task<Ns3459Version> DetermineNs3459VersionAsync()
    {
        ExportSchemaVersion[] exportSchemaVersions = await GetExportSchemaVersionsAsync();
        return exportSchemaVersions.Length == 0
                   ? Ns3459Version.NS34592_140
                   : exportSchemaVersions.DistinctBy(p => p.Ns3459Version).Count() == 1
                       ? exportSchemaVersions[0].Ns3459Version
                       : Ns3459Version.None;
    }
}
