/*
 * Connects the time registration view to the application layer through the mediator. The
 * constructor gives the view one command object of delegates, and each delegate sends a query or
 * command and returns the handler's result unchanged. The current user's Id scopes the project
 * lookup and the permission check. Printing goes to the print service instead of the mediator. A
 * subscription to timework-modified events makes the view reload its addition-related data, and
 * the view holds that subscription through DisposeWith.
 */
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Application.Addition.Query;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Reports;
using Misazo.MeldeVan.Application.TimeTracking.Query;
using Misazo.MeldeVan.Application.CostGroup.Query;
using Misazo.MeldeVan.Application.TimeTracking.Command;
using Misazo.MeldeVan.Application.ServiceBus.Query;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Domain;
using Misazo.MeldeVan.Infrastructure.Services;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.CompositeUI.Presentation;
using MediatR;


namespace Misazo.MeldeVan.Invoicing.Views.TimeRegistration
{
    public class TimeRegistrationPresenter : 
        Presenter<ITimeRegistrationView>
    {
        /// <summary>
        /// Read only for its Id, which goes into the project lookup and the permission query.
        /// </summary>
        private readonly IUser _user;
        private readonly IPrint _print;
        private readonly IMediator _mediator;

        /// <summary>
        /// The custom report service, event aggregator and online help are not kept in fields; only
        /// the lambdas and method groups built below capture them.
        /// </summary>
        public TimeRegistrationPresenter(ITimeRegistrationView view, IUser user, IPrint print, ICustomReportService customReport,
            IEventAggregator events, IOnlineHelp help, IMediator mediator) : base(view)
        {
            _user = user;
            _print = print;
            _mediator = mediator;

            // Passing the subscription to the view's DisposeWith ties its lifetime to the view
            // rather than to this presenter.
            View.DisposeWith(events.SubscribeTask<TimeworkModifiedArgs>(TimeworkModifiedAsync));

            // The delegates are matched to the command's constructor by position. The SmartDok and
            // Ditio members come in pairs with identical signatures, so swapping two of them would
            // still compile but would wire the wrong service. The final lambda publishes
            // ReloadAdditionArgs with ReloadAdditions set to true for other subscribers.
            View.WithCommand(new TimeRegistrationViewCommand(GetFeeCodesAsync, GetCostGroupsAsync, GetProjectsAsync, 
                GetTimeRegistrationSettingsAsync, GetAdditionalCostsAsync, HasWriteAccessAsync, 
                GetWorkUnitsAsync, GetTimeWorksAsync, SaveTimeworkAsync, DeleteTimeWorksAsync, 
                Print, help.Open, 
                () => customReport.GetReportsAsync(AppModule.Addition), 
                RequestSmartDokSyncAsync, RequestDitioSyncAsync,
                GetSmartDokStatusAsync, GetDitioStatusAsync,
                IsSmartDokSyncInProgressAsync, IsDitioSyncInProgressAsync,
                WaitForSmartDokSyncProcessingAsync, WaitForDitioSyncProcessingAsync, 
                () => events.Publish(new ReloadAdditionArgs { ReloadAdditions = true })));
        }

        private async Task<List<FeeCode>> GetFeeCodesAsync()
        {
            return await _mediator.Send(new GetFeeCodes());
        }

        private async Task<List<CostGroup>> GetCostGroupsAsync()
        {
            return await _mediator.Send(new GetCostGroups(null, true));
        }

        private async Task<List<ProjectLookupItem>> GetProjectsAsync()
        {
            // The list is built for the current user.
            var query = new GetProjectLookupItems
            {
                UserId = _user.Id
            };

            var response = await _mediator.Send(query);

            return response;
        }

        private async Task<TimeRegistrationSettings> GetTimeRegistrationSettingsAsync()
        {
            var query = new GetTimeRegistrationSettings();

            return await _mediator.Send(query);
        }

        private async Task<List<AdditionalCost>> GetAdditionalCostsAsync()
        {
            var query = new GetAdditionalCosts();

            return await _mediator.Send(query);
        }

        /// <summary>
        /// Write access is true only when the user's permissions grant the write right for
        /// Right.TimeRegGlobal.
        /// </summary>
        private async Task<bool> HasWriteAccessAsync()
        {
            var userDetails = await GetUserPermissionAsync();

            return userDetails.HasWriteRight(Right.TimeRegGlobal);
        }

        private async Task DeleteTimeWorksAsync(List<Timework> timeWorks)
        {
            var command = new DeleteTimeWorks(timeWorks);

            await _mediator.Send(command);
        }

        /// <summary>
        /// Synchronous and separate from the mediator. The entries and the optional date range go
        /// to the print service as given.
        /// </summary>
        private void Print(List<Timework> timeEntries, DateTime? from,
            DateTime? to)
        {
            _print.TimeRegistration(timeEntries, from, to);
        }

        private async Task RequestSmartDokSyncAsync()
        {
            await _mediator.Send(new RequestSmartDokSync());
        }

        private async Task RequestDitioSyncAsync()
        {
            await _mediator.Send(new RequestDitioSync());
        }

        private async Task<ServiceStatus> GetSmartDokStatusAsync()
        {
            return await _mediator.Send(new GetSmartDokStatus());
        }

        private async Task<ServiceStatus> GetDitioStatusAsync()
        {
            return await _mediator.Send(new GetDitioStatus());
        }

        private async Task<bool> IsSmartDokSyncInProgressAsync()
        {
            return await _mediator.Send(new IsSmartDokSyncInProgress());
        }

        private async Task<bool> IsDitioSyncInProgressAsync()
        {
            return await _mediator.Send(new IsDitioSyncInProgress());
        }
        
        /// <summary>
        /// The token is forwarded to Send so the view can cancel a wait that is still pending.
        /// </summary>
        private async Task WaitForSmartDokSyncProcessingAsync(CancellationToken cancellationToken)
        {
            await _mediator.Send(new WaitForSmartDokSync(), cancellationToken);
        }

        private async Task WaitForDitioSyncProcessingAsync(CancellationToken cancellationToken)
        {
            await _mediator.Send(new WaitForDitioSync(), cancellationToken);
        }

        /// <summary>
        /// A null dateFrom is passed on unchanged, so the query handler decides what an open start
        /// means.
        /// </summary>
        private async Task<List<WorkUnit>> GetWorkUnitsAsync(DateTime? dateFrom)
        {
            var query = new GetWorkUnits(dateFrom);

            return await _mediator.Send(query);
        }

        private async Task<List<Timework>> GetTimeWorksAsync(DateTime? dateFrom, 
            DateTime? dateTo, Guid? projectId)
        {
            // Any of the three filters may be null and is passed through as is. The handler alone
            // decides whether null means "unbounded" or "all projects".
            var query = new GetTimeWorks { DateFrom = dateFrom, DateTo = dateTo, ProjectId = projectId };

            return await _mediator.Send(query);
        }

        /// <summary>
        /// Saving always uses SaveTimeEntryWithRecalculation, so every save from the view triggers
        /// that command's recalculation and not a plain store.
        /// </summary>
        private async Task SaveTimeworkAsync(Timework timework)
        {
            var command = new SaveTimeEntryWithRecalculation(timework);

            await _mediator.Send(command);
        }

        /// <summary>
        /// Permissions come from GetCachedUserPermission, keyed by the current user's Id.
        /// </summary>
        private async Task<UserPermission> GetUserPermissionAsync()
        {
            var query = new GetCachedUserPermission(_user.Id);

            return await _mediator.Send(query);
        }

        /// <summary>
        /// The event arguments are ignored. Every timework change triggers the same full reload,
        /// and it runs through the base presenter's InvokeAsync rather than calling the view
        /// directly from the event handler.
        /// </summary>
        private async Task TimeworkModifiedAsync(TimeworkModifiedArgs args)
        {
            await InvokeAsync(async _ =>
            {
                await View.ReloadAdditionsRelatedDataAsync();
            });
        }
    }
}
