/*
 * Implements the logbook view's command interface by routing each call to a delegate chosen at
 * construction. Every delegate is optional: any argument left null is bound to the matching method
 * of a private instance, whose members come from the interface's default bodies. Callers can
 * therefore override just the operations they need. The delegates never change after construction,
 * and each public method invokes its stored delegate and returns that result unchanged.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;

namespace Misazo.MeldeVan.Production.Views.Logbook;

public class LogbookViewCommand : ILogbookViewCommand
{
    private readonly Func<Task<List<Domain.Entities.Logbook>>> _getLogbooksAsync;
    private readonly Func<Domain.Entities.Logbook, Task> _saveLogbookAsync;
    private readonly Func<Domain.Entities.Logbook, Task<bool>> _deleteLogbookAsync;
    private readonly Func<Task> _printAsync;
    private readonly Func<Right, bool> _checkRight;
    private readonly Action<HelpChapters> _showHelp;
    private readonly Func<Task<List<ICustomReportSource>>> _getCustomReportsAsync;
    private readonly Func<string> _getMessagePrefix;
    /// <summary>
    /// Field initializers run before the constructor body, so this instance already exists when the
    /// fallbacks below bind to its methods. It must keep being assigned before those lines.
    /// </summary>
    private readonly ILogbookViewCommand _impl = new DefaultImplementation();

    public LogbookViewCommand(Func<Task<List<Domain.Entities.Logbook>>> getLogbooksAsync = null,
                              Func<Domain.Entities.Logbook, Task> saveLogbookAsync = null,
                              Func<Domain.Entities.Logbook, Task<bool>> deleteLogbookAsync = null,
                              Func<Task> printAsync = null,
                              Func<Right, bool> checkRight = null,
                              Action<HelpChapters> showHelp = null,
                              Func<Task<List<ICustomReportSource>>> getCustomReportsAsync = null,
                              Func<string> getMessagePrefix = null)
    {
        // Each null argument is replaced by a delegate bound to the default instance. Calling the
        // constructor with no arguments gives a command whose eight operations all use the
        // interface's default bodies.
        _getLogbooksAsync = getLogbooksAsync ?? _impl.GetLogbooksAsync;
        _saveLogbookAsync = saveLogbookAsync ?? _impl.SaveLogbookAsync;
        _deleteLogbookAsync = deleteLogbookAsync ?? _impl.DeleteLogbookAsync;
        _printAsync = printAsync ?? _impl.PrintAsync;
        _checkRight = checkRight ?? _impl.CheckRight;
        _showHelp = showHelp ?? _impl.ShowHelp;
        _getCustomReportsAsync = getCustomReportsAsync ?? _impl.GetCustomReportsAsync;
        _getMessagePrefix = getMessagePrefix ?? _impl.GetMessagePrefix;
    }

    public Task<List<Domain.Entities.Logbook>> GetLogbooksAsync() => _getLogbooksAsync();

    public Task SaveLogbookAsync(Domain.Entities.Logbook logbook) => _saveLogbookAsync(logbook);

    public Task<bool> DeleteLogbookAsync(Domain.Entities.Logbook logbook) => _deleteLogbookAsync(logbook);

    public Task PrintAsync() => _printAsync();

    public bool CheckRight(Right right) => _checkRight(right);

    public void ShowHelp(HelpChapters chapter) => _showHelp(chapter);

    public Task<List<ICustomReportSource>> GetCustomReportsAsync() => _getCustomReportsAsync();

    public string GetMessagePrefix() => _getMessagePrefix();

    /// <summary>
    /// This class declares no members of its own, which compiles only because every interface
    /// member has a default body. It exists so those bodies can be bound as the fallback delegates.
    /// </summary>
    private class DefaultImplementation : ILogbookViewCommand
    {
    }
}
