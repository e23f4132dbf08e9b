/*
 * Turns a set of optional delegates into an ITimeRegistrationViewCommand, so a presenter can
 * supply only the operations it backs. These cover loading fee codes, cost groups, projects and
 * time entries, saving or deleting entries, printing, and SmartDok and Ditio sync requests and
 * status checks. The constructor picks each delegate once, falling back to the matching member of
 * a private DefaultImplementation. Every public member then just invokes the stored delegate with
 * its arguments. The only state is these readonly delegates, so behaviour is fixed when
 * construction ends.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;

namespace Misazo.MeldeVan.Invoicing.Views.TimeRegistration;

public class TimeRegistrationViewCommand : ITimeRegistrationViewCommand
{
    /// <summary>
    /// A field initializer runs before the constructor body, so _impl is already set when the
    /// constructor reads its members as fallbacks. Typing it as the interface lets those reads bind
    /// to the interface's default members.
    /// </summary>
    private readonly ITimeRegistrationViewCommand _impl = new DefaultImplementation();

    /// <summary>
    /// Every parameter is optional, so a caller can use named arguments to pass, say, only
    /// saveTimeworkAsync and leave the other twenty-one to the defaults.
    /// </summary>
    public TimeRegistrationViewCommand(
        Func<Task<List<FeeCode>>>? getFeeCodesAsync = null,
        Func<Task<List<CostGroup>>>? getCostGroupsAsync = null,
        Func<Task<List<ProjectLookupItem>>>? getProjectsAsync = null,
        Func<Task<TimeRegistrationSettings>>? getTimeRegistrationSettingsAsync = null,
        Func<Task<List<AdditionalCost>>>? getAdditionalCostsAsync = null,
        Func<Task<bool>>? hasWriteAccessAsync = null,
        Func<DateTime?, Task<List<WorkUnit>>>? getWorkUnitsAsync = null,
        Func<DateTime?, DateTime?, Guid?, Task<List<Timework>>>? getTimeWorksAsync = null,
        Func<Timework, Task>? saveTimeworkAsync = null,
        Func<List<Timework>, Task>? deleteTimeWorksAsync = null,
        Action<List<Timework>, DateTime?, DateTime?>? print = null,
        Action<HelpChapters>? showHelp = null,
        Func<Task<List<ICustomReportSource>>>? getCustomReportsAsync = null,
        Func<Task>? requestSmartDokSyncAsync = null,
        Func<Task>? requestDitioSyncAsync = null,
        Func<Task<ServiceStatus>>? getSmartDokStatusAsync = null,
        Func<Task<ServiceStatus>>? getDitioStatusAsync = null,
        Func<Task<bool>>? isSmartDokSyncInProgressAsync = null,
        Func<Task<bool>>? isDitioSyncInProgressAsync = null,
        Func<CancellationToken, Task>? waitForSmartDokSyncProcessingAsync = null,
        Func<CancellationToken, Task>? waitForDitioSyncProcessingAsync = null,
        Action? reloadAdditions = null
    )
    {
        // For a null argument, ?? stores a method-group delegate over _impl instead. No field ends
        // up null, so the forwarding members below need no null checks.
        _getFeeCodesAsync = getFeeCodesAsync ?? _impl.GetFeeCodesAsync;
        _getCostGroupsAsync = getCostGroupsAsync ?? _impl.GetCostGroupsAsync;
        _getProjectsAsync = getProjectsAsync ?? _impl.GetProjectsAsync;
        _getTimeRegistrationSettingsAsync = getTimeRegistrationSettingsAsync ?? _impl.GetTimeRegistrationSettingsAsync;
        _getAdditionalCostsAsync = getAdditionalCostsAsync ?? _impl.GetAdditionalCostsAsync;
        _hasWriteAccessAsync = hasWriteAccessAsync ?? _impl.HasWriteAccessAsync;
        _getWorkUnitsAsync = getWorkUnitsAsync ?? _impl.GetWorkUnitsAsync;
        _getTimeWorksAsync = getTimeWorksAsync ?? _impl.GetTimeWorksAsync;
        _saveTimeworkAsync = saveTimeworkAsync ?? _impl.SaveTimeworkAsync;
        _deleteTimeWorksAsync = deleteTimeWorksAsync ?? _impl.DeleteTimeWorksAsync;
        // Print, ShowHelp and ReloadAdditions are Actions, so they run synchronously and give the
        // caller nothing to await.
        _print = print ?? _impl.Print;
        _showHelp = showHelp ?? _impl.ShowHelp;
        _getCustomReportsAsync = getCustomReportsAsync ?? _impl.GetCustomReportsAsync;
        _requestSmartDokSyncAsync = requestSmartDokSyncAsync ?? _impl.RequestSmartDokSyncAsync;
        _requestDitioSyncAsync = requestDitioSyncAsync ?? _impl.RequestDitioSyncAsync;
        _getSmartDokStatusAsync = getSmartDokStatusAsync ?? _impl.GetSmartDokStatusAsync;
        _getDitioStatusAsync = getDitioStatusAsync ?? _impl.GetDitioStatusAsync;
        _isSmartDokSyncInProgressAsync = isSmartDokSyncInProgressAsync ?? _impl.IsSmartDokSyncInProgressAsync;
        _isDitioSyncInProgressAsync = isDitioSyncInProgressAsync ?? _impl.IsDitioSyncInProgressAsync;
        // The caller's CancellationToken is passed through unchanged, so cancelling it does
        // something only if the delegate that receives it checks it.
        _waitForSmartDokSyncProcessingAsync = waitForSmartDokSyncProcessingAsync ?? _impl.WaitForSmartDokSyncProcessingAsync;
        _waitForDitioSyncProcessingAsync = waitForDitioSyncProcessingAsync ?? _impl.WaitForDitioSyncProcessingAsync;
        _reloadAdditions = reloadAdditions ?? _impl.ReloadAdditions;
    }

    /// <summary>
    /// Each member returns the delegate's task directly instead of awaiting it. Exceptions and
    /// cancellation therefore reach the caller exactly as the delegate produces them.
    /// </summary>
    public Task<List<FeeCode>> GetFeeCodesAsync()
    {
        return _getFeeCodesAsync();
    }

    public Task<List<CostGroup>> GetCostGroupsAsync()
    {
        return _getCostGroupsAsync();
    }

    public Task<List<ProjectLookupItem>> GetProjectsAsync()
    {
        return _getProjectsAsync();
    }

    public Task<TimeRegistrationSettings> GetTimeRegistrationSettingsAsync()
    {
        return _getTimeRegistrationSettingsAsync();
    }

    public Task<List<AdditionalCost>> GetAdditionalCostsAsync()
    {
        return _getAdditionalCostsAsync();
    }

    public Task<bool> HasWriteAccessAsync()
    {
        return _hasWriteAccessAsync();
    }

    /// <summary>
    /// A null dateFrom is passed on as is; what it means is decided by the supplied delegate or the
    /// default.
    /// </summary>
    public Task<List<WorkUnit>> GetWorkUnitsAsync(DateTime? dateFrom)
    {
        return _getWorkUnitsAsync(dateFrom);
    }

    /// <summary>
    /// All three filters are nullable and forwarded unchanged. For example, a null projectId
    /// reaches the delegate as null and is not replaced with any value here.
    /// </summary>
    public Task<List<Timework>> GetTimeWorksAsync(DateTime? dateFrom, DateTime? dateTo, Guid? projectId)
    {
        return _getTimeWorksAsync(dateFrom, dateTo, projectId);
    }

    public Task SaveTimeworkAsync(Timework timework)
    {
        return _saveTimeworkAsync(timework);
    }

    /// <summary>
    /// The same list instance the caller passes is handed to the delegate.
    /// </summary>
    public Task DeleteTimeWorksAsync(List<Timework> list)
    {
        return _deleteTimeWorksAsync(list);
    }

    public void Print(List<Timework> timeEntries, DateTime? from, DateTime? to)
    {
        _print(timeEntries, from, to);
    }

    public void ShowHelp(HelpChapters chapter)
    {
        _showHelp(chapter);
    }

    public Task<List<ICustomReportSource>> GetCustomReportsAsync()
    {
        return _getCustomReportsAsync();
    }

    /// <summary>
    /// Only starts the request; IsSmartDokSyncInProgressAsync and
    /// WaitForSmartDokSyncProcessingAsync are the separate calls for checking on or waiting for the
    /// work.
    /// </summary>
    public Task RequestSmartDokSyncAsync()
    {
        return _requestSmartDokSyncAsync();
    }

    public Task RequestDitioSyncAsync()
    {
        return _requestDitioSyncAsync();
    }

    public Task<ServiceStatus> GetSmartDokStatusAsync()
    {
        return _getSmartDokStatusAsync();
    }

    public Task<ServiceStatus> GetDitioStatusAsync()
    {
        return _getDitioStatusAsync();
    }

    public Task<bool> IsSmartDokSyncInProgressAsync()
    {
        return _isSmartDokSyncInProgressAsync();
    }

    public Task<bool> IsDitioSyncInProgressAsync()
    {
        return _isDitioSyncInProgressAsync();
    }

    /// <summary>
    /// Separate from RequestSmartDokSyncAsync, so a caller can request a sync and then wait on it
    /// with its own token.
    /// </summary>
    public Task WaitForSmartDokSyncProcessingAsync(CancellationToken cancellationToken)
    {
        return _waitForSmartDokSyncProcessingAsync(cancellationToken);
    }

    public Task WaitForDitioSyncProcessingAsync(CancellationToken cancellationToken)
    {
        return _waitForDitioSyncProcessingAsync(cancellationToken);
    }

    /// <summary>
    /// Takes no arguments and returns nothing, so any reload it triggers has to come from state the
    /// supplied action already holds.
    /// </summary>
    public void ReloadAdditions()
    {
        _reloadAdditions();
    }

    /// <summary>
    /// These are assigned only in the constructor and are readonly, so a command's behaviour cannot
    /// be swapped after it is built.
    /// </summary>
    private readonly Func<Task<List<FeeCode>>> _getFeeCodesAsync;
    private readonly Func<Task<List<CostGroup>>> _getCostGroupsAsync;
    private readonly Func<Task<List<ProjectLookupItem>>> _getProjectsAsync;
    private readonly Func<Task<TimeRegistrationSettings>> _getTimeRegistrationSettingsAsync;
    private readonly Func<Task<List<AdditionalCost>>> _getAdditionalCostsAsync;
    private readonly Func<Task<bool>> _hasWriteAccessAsync;
    private readonly Func<DateTime?, Task<List<WorkUnit>>> _getWorkUnitsAsync;
    private readonly Func<DateTime?, DateTime?, Guid?, Task<List<Timework>>> _getTimeWorksAsync;
    private readonly Func<Timework, Task> _saveTimeworkAsync;
    private readonly Func<List<Timework>, Task> _deleteTimeWorksAsync;
    private readonly Action<List<Timework>, DateTime?, DateTime?> _print;
    private readonly Action<HelpChapters> _showHelp;
    private readonly Func<Task<List<ICustomReportSource>>> _getCustomReportsAsync;
    private readonly Func<Task> _requestSmartDokSyncAsync;
    private readonly Func<Task> _requestDitioSyncAsync;
    private readonly Func<Task<ServiceStatus>> _getSmartDokStatusAsync;
    private readonly Func<Task<ServiceStatus>> _getDitioStatusAsync;
    private readonly Func<Task<bool>> _isSmartDokSyncInProgressAsync;
    private readonly Func<Task<bool>> _isDitioSyncInProgressAsync;
    private readonly Func<CancellationToken, Task> _waitForSmartDokSyncProcessingAsync;
    private readonly Func<CancellationToken, Task> _waitForDitioSyncProcessingAsync;
    private readonly Action _reloadAdditions;

    /// <summary>
    /// Has no members of its own, so each member reached through _impl is the default defined on
    /// ITimeRegistrationViewCommand. The class exists only to give those defaults an instance to be
    /// called on.
    /// </summary>
    private class DefaultImplementation : ITimeRegistrationViewCommand
    {
    }
}
