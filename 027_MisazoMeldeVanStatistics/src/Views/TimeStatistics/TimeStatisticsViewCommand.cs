/*
 * Implements ITimeStatisticsViewCommand by forwarding each method to a delegate supplied at
 * construction. Any delegate passed as null is replaced once, in the constructor, by the matching
 * method of an empty private implementation. That method runs the interface's default body.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;

namespace Misazo.MeldeVan.Statistics.Views.TimeStatistics;

public class TimeStatisticsViewCommand : ITimeStatisticsViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Action _print;
    private readonly Action<HelpChapters> _showHelp;
    private readonly Func<Task<List<ICustomReportSource>>> _getCustomReportsAsync;
    /// <summary>
    /// This class declares no members, so every call on it runs an interface default body.
    /// </summary>
    private readonly ITimeStatisticsViewCommand _impl = new DefaultImplementation();

    public TimeStatisticsViewCommand(
        Func<Task>? viewReadyAsync = default,
        Action? print = default,
        Action<HelpChapters>? showHelp = default,
        Func<Task<List<ICustomReportSource>>>? getCustomReportsAsync = default)
    {
        // The fallback is bound here rather than checked on each call, so the forwarding methods
        // never see a null delegate.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _print = print ?? _impl.Print;
        _showHelp = showHelp ?? _impl.ShowHelp;
        _getCustomReportsAsync = getCustomReportsAsync ?? _impl.GetCustomReportsAsync;
    }

    /// <inheritdoc />
    public Task ViewReadyAsync()
    {
        return _viewReadyAsync();
    }

    /// <inheritdoc />
    public void Print()
    {
        _print();
    }

    /// <inheritdoc />
    public void ShowHelp(HelpChapters chapter)
    {
        _showHelp(chapter);
    }

    /// <inheritdoc />
    public Task<List<ICustomReportSource>> GetCustomReportsAsync()
    {
        return _getCustomReportsAsync();
    }

    private class DefaultImplementation : ITimeStatisticsViewCommand
    {
    }
}
