// Stand-in for the package Rebus.Microsoft.Extensions.Logging, which no registry here serves (Rebus.ServiceProvider keeps its
// logger adapter internal). It gives Program the one member it calls: RebusLoggingConfigurer.MicrosoftExtensionsLogging,
// which routes Rebus's log output to Microsoft.Extensions.Logging.
using System;
using Microsoft.Extensions.Logging;
using Rebus.Logging;

namespace Rebus.Config;

public static class MicrosoftExtensionsLoggingConfigurationExtensions
{
    public static void MicrosoftExtensionsLogging(this RebusLoggingConfigurer configurer, ILoggerFactory loggerFactory)
    {
        configurer.Use(new MicrosoftExtensionsLoggerFactory(loggerFactory));
    }

    private sealed class MicrosoftExtensionsLoggerFactory(ILoggerFactory loggerFactory) : AbstractRebusLoggerFactory
    {
        protected override ILog GetLogger(Type type) => new Log(loggerFactory.CreateLogger(type), this);

        /// <summary>
        /// Messages are rendered to plain text by RenderString first, so the ILogger gets no
        /// structured values; the real package passes Rebus's template and values on to
        /// Microsoft.Extensions.Logging.
        /// </summary>
        private sealed class Log(ILogger logger, MicrosoftExtensionsLoggerFactory factory) : ILog
        {
            public void Debug(string message, params object[] objs) => logger.LogDebug(factory.RenderString(message, objs));

            public void Info(string message, params object[] objs) => logger.LogInformation(factory.RenderString(message, objs));

            public void Warn(string message, params object[] objs) => logger.LogWarning(factory.RenderString(message, objs));

            public void Warn(Exception exception, string message, params object[] objs) => logger.LogWarning(exception, factory.RenderString(message, objs));

            public void Error(string message, params object[] objs) => logger.LogError(factory.RenderString(message, objs));

            public void Error(Exception exception, string message, params object[] objs) => logger.LogError(exception, factory.RenderString(message, objs));
        }
    }
}
