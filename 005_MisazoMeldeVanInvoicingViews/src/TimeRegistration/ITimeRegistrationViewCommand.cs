/*
 * Declares the command contract for the time registration view, using default interface methods.
 * Each default returns an empty list, false, NotConfigured, a new settings object or a completed
 * task, and the void members do nothing. An implementation only overrides the members it supports.
 * Callers can therefore invoke any member without checking whether the implementation provides it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;

namespace Misazo.MeldeVan.Invoicing.Views.TimeRegistration
{
    [DelegatingContractImplementation]
    public interface ITimeRegistrationViewCommand : ICommand
    {
        Task<List<FeeCode>> GetFeeCodesAsync()
        {
            return Task.FromResult(new List<FeeCode>());
        }

        Task<List<CostGroup>> GetCostGroupsAsync()
        {
            return Task.FromResult(new List<CostGroup>());
        }

        Task<List<ProjectLookupItem>> GetProjectsAsync()
        {
            return Task.FromResult(new List<ProjectLookupItem>());
        }

        Task<TimeRegistrationSettings> GetTimeRegistrationSettingsAsync()
        {
            // The default is a newly constructed settings object, not null.
            return Task.FromResult(new TimeRegistrationSettings());
        }

        Task<List<AdditionalCost>> GetAdditionalCostsAsync()
        {
            return Task.FromResult(new List<AdditionalCost>());
        }

        /// <summary>
        /// An implementation that does not override this reports no write access.
        /// </summary>
        Task<bool> HasWriteAccessAsync()
        {
            return Task.FromResult(false);
        }

        /// <summary>
        /// A null dateFrom is accepted; the default ignores it and returns an empty list.
        /// </summary>
        Task<List<WorkUnit>> GetWorkUnitsAsync(DateTime? dateFrom)
        {
            return Task.FromResult(new List<WorkUnit>());
        }

        /// <summary>
        /// All three filters are nullable; the default returns an empty list whatever they are.
        /// </summary>
        Task<List<Domain.Entities.Timework>> GetTimeWorksAsync(DateTime? dateFrom, DateTime? dateTo, Guid? projectId)
        {
            return Task.FromResult(new List<Domain.Entities.Timework>());
        }

        Task SaveTimeworkAsync(Domain.Entities.Timework timework)
        {
            return Task.CompletedTask;
        }

        Task DeleteTimeWorksAsync(List<Domain.Entities.Timework> list)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The default ignores the entries and range, so nothing is printed.
        /// </summary>
        void Print(List<Domain.Entities.Timework> timeEntries, DateTime? from, DateTime? to)
        {
        }

        void ShowHelp(HelpChapters chapter)
        {
        }

        Task<List<ICustomReportSource>> GetCustomReportsAsync()
        {
            return Task.FromResult(new List<ICustomReportSource>());
        }

        Task RequestSmartDokSyncAsync()
        {
            return Task.CompletedTask;
        }

        Task RequestDitioSyncAsync()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The default status is NotConfigured, not an error state.
        /// </summary>
        Task<ServiceStatus> GetSmartDokStatusAsync()
        {
            return Task.FromResult(ServiceStatus.NotConfigured);
        }

        Task<ServiceStatus> GetDitioStatusAsync()
        {
            return Task.FromResult(ServiceStatus.NotConfigured);
        }

        /// <summary>
        /// False by default, so no sync is reported as running.
        /// </summary>
        Task<bool> IsSmartDokSyncInProgressAsync()
        {
            return Task.FromResult(false);
        }

        Task<bool> IsDitioSyncInProgressAsync()
        {
            return Task.FromResult(false);
        }

        /// <summary>
        /// The default completes at once without looking at the token, so a wait never blocks.
        /// </summary>
        Task WaitForSmartDokSyncProcessingAsync(CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }

        Task WaitForDitioSyncProcessingAsync(CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The default does nothing.
        /// </summary>
        void ReloadAdditions()
        {
        }
    }
}
