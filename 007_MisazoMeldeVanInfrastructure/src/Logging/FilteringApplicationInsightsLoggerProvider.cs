using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.ApplicationInsights;
using Microsoft.Extensions.Options;

namespace Misazo.MeldeVan.Infrastructure.Logging;

/// <summary>
/// A log entry as the filter of <see cref="FilteringApplicationInsightsLoggerProvider"/> sees it.
/// </summary>
public record LogEntry(string Category, LogLevel LogLevel, EventId EventId, Exception? Exception);

/// <summary>
/// Sends log entries to Application Insights, except those the filter rejects.
/// </summary>
[ProviderAlias("ApplicationInsights")]
public class FilteringApplicationInsightsLoggerProvider : ILoggerProvider
{
    private readonly ApplicationInsightsLoggerProvider _provider;
    private readonly Func<LogEntry?, bool> _filter;

    public FilteringApplicationInsightsLoggerProvider(IOptions<TelemetryConfiguration> telemetryConfiguration, IOptions<ApplicationInsightsLoggerOptions> loggerOptions, Func<LogEntry?, bool> filter)
    {
        _provider = new ApplicationInsightsLoggerProvider(telemetryConfiguration, loggerOptions);
        _filter = filter;
    }

    public ILogger CreateLogger(string categoryName) => new FilteringLogger(categoryName, _provider.CreateLogger(categoryName), _filter);

    public void Dispose() => _provider.Dispose();

    private sealed class FilteringLogger(string category, ILogger logger, Func<LogEntry?, bool> filter) : ILogger
    {
        public IDisposable? BeginScope<TState>(TState state) where TState : notnull => logger.BeginScope(state);

        public bool IsEnabled(LogLevel logLevel) => logger.IsEnabled(logLevel);

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
        {
            if (filter(new LogEntry(category, logLevel, eventId, exception)))
            {
                logger.Log(logLevel, eventId, state, exception, formatter);
            }
        }
    }
}

public static class FilteringApplicationInsightsLoggingBuilderExtensions
{
    /// <summary>
    /// Like AddApplicationInsights, with a filter that decides per entry whether it is sent.
    /// </summary>
    public static ILoggingBuilder AddApplicationInsightsWithFilter(this ILoggingBuilder builder, Action<TelemetryConfiguration> configureTelemetryConfiguration, Action<ApplicationInsightsLoggerOptions> configureApplicationInsightsLoggerOptions, Func<LogEntry?, bool> filter)
    {
        builder.Services.Configure(configureTelemetryConfiguration);
        builder.Services.Configure(configureApplicationInsightsLoggerOptions);
        builder.Services.AddSingleton<ILoggerProvider>(provider => new FilteringApplicationInsightsLoggerProvider(
            provider.GetRequiredService<IOptions<TelemetryConfiguration>>(),
            provider.GetRequiredService<IOptions<ApplicationInsightsLoggerOptions>>(),
            filter));
        return builder;
    }
}
