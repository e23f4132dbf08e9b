/*
 * Pairs a list of Windows event log entries with a filter holding a Period value.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace Misazo.MeldeVan.Svc.Models;

public class LoggingModel
{
    public LoggingFilter Filter { get; set; } = new();

    public List<EventLogEntry> LogEntries { get; set; } = new();
}

public class LoggingFilter
{
    public int Period { get; set; }
}
