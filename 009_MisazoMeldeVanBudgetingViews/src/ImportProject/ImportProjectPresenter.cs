/*
 * Imports an NS3459 XML file into a project, which may be new, existing or an addition. The
 * constructor passes four callbacks to the view, which then drives the flow: check for a first
 * import, load and inspect the file, run the import, then accept the result. These callbacks share
 * state. LoadXmlAsync sets _import, which ImportAsync then uses. ImportAsync sets
 * _importedProject, which AcceptChangesAsync reads. _renameProject keeps the rename decision
 * across repeated ImportAsync calls.
 */
using System;
using System.Threading.Tasks;
using Autofac.Features.Indexed;
using MediatR;
using Misazo.MeldeVan.Abstractions.Xml;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Budgeting.Properties;
using Misazo.MeldeVan.Budgeting.Views.ImportProject.Models;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Xml;
using Misazo.MeldeVan.Xml.Models;
using XmlImportInfo = Misazo.MeldeVan.Budgeting.Views.ImportProject.Models.XmlImportInfo;
using Exception = System.Exception;

namespace Misazo.MeldeVan.Budgeting.Views.ImportProject
{
    public class ImportProjectPresenter : Presenter<IImportProjectView>
    {
        private readonly Domain.Entities.Project _project;
        private readonly Guid? _additionId;
        private readonly string _file;
        private readonly IUser _user;
        private readonly IEventAggregator _events;
        private readonly INs3459VersionDetector _ns3459VersionDetector;
        private readonly IIndex<Ns3459Version, IImportNs3459> _importServices;
        /// <summary>
        /// Stays null until LoadXmlAsync detects a supported schema version; ImportAsync calls
        /// through it without a check.
        /// </summary>
        private IImportNs3459 _import;
        /// <summary>
        /// Null means undecided; once set, later imports reuse it and the renameProject callback is
        /// not asked again.
        /// </summary>
        private bool? _renameProject;
        private Domain.Entities.Project _importedProject;
        private readonly IMediator _mediator;

        public ImportProjectPresenter(
            Domain.Entities.Project project,
            Guid? additionId,
            string file,
            IImportProjectView view,
            IUser user,
            IEventAggregator events,
            INs3459VersionDetector ns3459VersionDetector,
            IIndex<Ns3459Version, IImportNs3459> importServices,
            IMediator mediator)
            : base(view)
        {
            _project = project;
            _additionId = additionId;
            _file = file;
            _user = user;
            _events = events;
            _ns3459VersionDetector = ns3459VersionDetector;
            _importServices = importServices;
            _mediator = mediator;

            // The view owns when each callback runs; the presenter only supplies them.
            View.WithCommand(new ImportProjectViewCommand(IsFirstImportAsync, LoadXmlAsync, ImportAsync, AcceptChangesAsync));
        }

        /// <summary>
        /// True when there is no project or the project is an added one; otherwise true only if the
        /// project (or the given addition) has no revisions yet.
        /// </summary>
        private async Task<bool> IsFirstImportAsync()
        {
            if (_project == null || _project.IsAdded())
            {
                return true;
            }

            return !await _mediator.Send(new HasRevisions(_project.Id, _additionId)).ConfigureAwait(false);
        }

        private async Task<XmlImportInfo> LoadXmlAsync()
        {
            var info = new XmlImportInfo();
            try
            {
                var version = _ns3459VersionDetector.GetSchemaVersionFromFile(_file);
                // None means the file matched no known schema; the throw is caught below and
                // reported as the error message.
                if (version != Ns3459Version.None)
                {
                    _import = _importServices[version];
                }
                else
                {
                    throw new Exception(Resources.InvalidData);
                }

                var xmlInfo = await _import.LoadAsync(_file).ConfigureAwait(false); 
                info.Description = xmlInfo.HtmlDescription;
                info.TotalPosts = xmlInfo.TotalPosts;
                info.PriceInfoSum = xmlInfo.PriceInfoSum;
                info.InvalidCodes = xmlInfo.InvalidCodes;
                info.Standards = xmlInfo.CorrectingStandards;
                info.SchemaValidationErrors = xmlInfo.SchemaValidationErrors;

            }
            catch (Exception e)
            {
                info.ErrorMessage = e.Message;
            }

            return info;
        }

        private async Task<XmlImportResult> ImportAsync(bool importDescriptions, bool importPrices, bool importNewPosts, Func<bool> renameProject)
        {
            // No project creates a new one for the current user, an added project is used as held
            // in memory, and any other project is reloaded by id.
            var project = _project == null
                ? await _mediator.Send(new CreateProject(_user.Id))
                : _project.IsAdded() 
                    ? _project 
                    : await _mediator.Send(new GetProjectById(_project.Id));
            _importedProject = project;

            if (!_renameProject.HasValue)
            {
                // An added project with no name is renamed without asking.
                if (string.IsNullOrEmpty(project.Name) && project.IsAdded())
                {
                    _renameProject = true;
                }
                else if (_additionId == null && (project.IsAdded() || string.IsNullOrEmpty(project.Name) || !await _mediator.Send(new HasRevisions(project.Id, null))))
                {
                    _renameProject = renameProject();
                }
            }

            // A null decision counts as false here, so the project is renamed only after an
            // explicit yes.
            return await _import.ImportAsync(project, importDescriptions, importPrices, importNewPosts, _additionId, _renameProject == true);
        }

        private async Task AcceptChangesAsync(XmlImportResult result)
        {
            // Non-success results are dropped without accepting changes or publishing events.
            if (result.Status == XmlImportStatus.Success)
            {
                await result.AcceptChangesAsync.Invoke();
                // Falls back to the constructor's project if no import ran in this presenter.
                var projectId = (_importedProject ?? _project).Id;
                // Listeners are told of the change, then the post level refresh, the opening of
                // the new revision and a budget reload, in that order.
                _events.Publish(new ProjectChangedArgs() { ProjectId = projectId, Sender = this });
                _events.Publish(new RefreshPostnrLevelArgs(projectId));
                _events.Publish(new OpenRevisionArgs() { ProjectId = projectId, AdditionId = _additionId, RevisionId = result.Revision.Id });
                _events.Publish(new ReloadBudgetArgs() { ProjectId = projectId, PreventPeripheryLoading = false });
            }
        }
    }
}
