/*
 * Shows the revisions of one project, narrowed by an optional addition, and handles the commands
 * raised by the revision view. The constructor gives the view a command object that bundles the
 * presenter's handlers. The view calls ViewReadyAsync first: it fetches the user's permission when
 * none was supplied, then loads revisions through a mediator query. Cancelling a revision,
 * changing the addition and reload requests all end in LoadDataAsync, which replaces
 * View.Revisions. After a successful cancel, event aggregator messages tell other parts to refresh
 * tenders, the budget and post levels.
 */
using MediatR;
using System.Linq;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Reports;
using Project = Misazo.MeldeVan.Domain.Entities.Project;
using Addition = Misazo.MeldeVan.Domain.Entities.Addition;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Revision
{
    using Revision = Misazo.MeldeVan.Domain.Entities.Revision;

    public class RevisionPresenter : Presenter<IRevisionView>
    {
        private readonly IPrint _print;
        private readonly IEventAggregator _events;
        private readonly Project _project;
        private System.Guid? _additionId;
        private readonly IUser _user;
        private UserPermission _permission;
        /// <summary>
        /// Counts completed loads. The first load assigns revisions without first disabling view
        /// events, and every later load disables them during the assignment.
        /// </summary>
        private int _raiseListChangedEventsCountFix = 0;
        private readonly IMediator _mediator;

        public RevisionPresenter(Project project, System.Guid? additionId, UserPermission userPermission, IRevisionView view,
            IUser user, IPrint print, IEventAggregator events, IMediator mediator) : base(view)
        {
            _print = print;
            _events = events;
            _project = project;
            _additionId = additionId;
            _user = user;
            _mediator = mediator;
            _permission = userPermission;

            View.WithCommand(new RevisionViewCommand(ViewReadyAsync, CancelRevisionAsync, AdditionChangedAsync,
                PrintAsync, ReloadRequiredAsync, AllowedDelete, GetRevisionXmlAsync, GetRevisionXmlErrorsAsync,
                EliminateRevisionsAsync));
        }

        private async Task ViewReadyAsync()
        {
            // A permission may be passed in from outside. When it is null, it is fetched for the
            // current user and project before the first load.
            if (_permission == null)
            {
                _permission = await _mediator.Send(new GetUserPermission(_user.Id, _project.Id));
            }

            await LoadDataAsync();
        }

        private Task AdditionChangedAsync(Addition addition)
        {
            _additionId = addition?.Id;
            return LoadDataAsync();
        }

        private async Task CancelRevisionAsync(Revision revision)
        {
            // The project-level check runs before the user is asked to confirm. When deletion is
            // not allowed, only a warning is shown.
            if (!await RevisionDeletingAllowedAsync(_project.Id))
            {
                View.ShowWarning(Resources.RevisionDeletingNotPossible);
                return;
            }

            if (View.ShowYesNoWarning(Resources.RevisionCancel) && revision != null)
            {
                var involvedPosts = await _mediator.Send(new GetRevisionInvolvedPosts(revision));

                // Posts that still use the revision block the cancel. When there are any, they are
                // listed in a warning memo and nothing is changed.
                if (!involvedPosts.Any())
                {
                    var affectedCount = await _mediator.Send(new CancelRevision(revision));

                    // The count returned by CancelRevision is reported to the user as the number
                    // of affected tenders.
                    if (affectedCount > 0)
                    {
                        View.ShowWarning(string.Format(Resources.TendersAffected, affectedCount));
                    }

                    await LoadDataAsync();
                    // The count is taken after the reload. When no revisions remain, text
                    // redigation is turned back on, but the project is saved and announced only if
                    // the flag was previously off.
                    if (View.Revisions.Count == 0)
                    {
                        if (!_project.IsTextRedigationAllowed)
                        {
                            _project.IsTextRedigationAllowed = true;
                            await _mediator.Send(new Save(_project));
                            _events.Publish(new ProjectChangedArgs { Sender = this, ProjectId = _project.Id });
                        }
                    }

                    _events.Publish(new RefreshTenderArgs(_project.Id));
                    _events.Publish(new ReloadBudgetArgs { ProjectId = _project.Id });
                    _events.Publish(new RefreshPostnrLevelArgs(_project.Id));
                }
                else
                {
                    using var memo = new WarningMemo
                    {
                        Caption = Resources.ReviewBlockingPosts,
                        Warning = Resources.RevBudgetInUse
                    };
                    memo.ComposeMemo(involvedPosts.ToDictionary(c => c.Key.GetName(), c => c.Value));
                    memo.Show();
                }
            }
        }

        /// <summary>
        /// A null revision is ignored. Otherwise a report is built from the revision and the
        /// project and passed to the printer.
        /// </summary>
        private async Task PrintAsync(Revision revision)
        {
            if (revision != null)
            {
                var data = await _mediator.Send(new GetRevisionReport(revision, _project));
                _print.Revision(data);
            }
        }

        /// <summary>
        /// A reload refreshes only the tenders, unlike a cancel, which also refreshes the budget
        /// and post levels.
        /// </summary>
        private async Task ReloadRequiredAsync()
        {
            await LoadDataAsync();
            _events.Publish(new RefreshTenderArgs(_project.Id));
        }

        private bool AllowedDelete(Revision revision)
        {
            // Only the newest revision can be deleted, and only with write right on the budget
            // description. The comparison covers revisions with the same XmlProjectId and the
            // current addition; for numbers 1, 2 and 3, only 3 passes. With no match,
            // DefaultIfEmpty yields the default value.
            return revision is { } && HasWriteRight(Right.ProjectBudgetDescription)
                ? View.Revisions.FindAll(c => c.XmlProjectId == revision.XmlProjectId && c.AdditionId == _additionId).Select(c => c.RevisionNr).DefaultIfEmpty().Max() ==
                  revision.RevisionNr
                : false;
        }

        private Task<byte[]> GetRevisionXmlAsync(System.Guid revisionId)
            => _mediator.Send(new GetRevisionXml(revisionId));

        private Task<string[]> GetRevisionXmlErrorsAsync(System.Guid revisionId)
            => _mediator.Send(new GetRevisionXmlErrors(revisionId));

        /// <summary>
        /// Removes the revisions for the project and the current addition. It does not reload the
        /// view.
        /// </summary>
        private Task EliminateRevisionsAsync()
            => _mediator.Send(new EliminateRevisions(_project.Id, _additionId));

        private bool HasWriteRight(Right right)
        {
            return _permission.HasWriteRight(right);
        }

        private async Task LoadDataAsync()
        {
            if (_raiseListChangedEventsCountFix != 0)
            {
                View.DisableEvents(true);
            }

            View.Revisions = await _mediator.Send(new GetRevisions(_project.Id, _additionId));

            _raiseListChangedEventsCountFix++;
            View.DisableEvents(false);
        }

        private Task<bool> RevisionDeletingAllowedAsync(System.Guid projectId)
            => _mediator.Send(new IsRevisionDeletingAllowed(projectId));
    }
}
