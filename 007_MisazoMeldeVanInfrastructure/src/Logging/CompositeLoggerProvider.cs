/*
 * Exposes one ILoggerFactory as a single ILoggerProvider, so several providers can be registered
 * as one. Each logger comes from the wrapped factory, and disposing the provider disposes that
 * factory.
 */
using System;
using System.Collections.Concurrent;
using Microsoft.Extensions.Logging;

namespace Misazo.MeldeVan.Infrastructure.Logging
{
    public class CompositeLoggerProvider : ILoggerProvider
    {
        private readonly ILoggerFactory _loggerFactory;

        public CompositeLoggerProvider(params ILoggerProvider[] loggerProviders)
        {
            // A null array and an empty array both raise ArgumentException, not
            // ArgumentNullException.
            if (loggerProviders == null || loggerProviders.Length == 0)
                throw new ArgumentException("At least one logger provider must be specified.", nameof(loggerProviders));

            _loggerFactory = new LoggerFactory(loggerProviders);
        }

        public CompositeLoggerProvider(ILoggerFactory loggerFactory)
        {
            _loggerFactory = loggerFactory ?? throw new ArgumentNullException(nameof(loggerFactory));
        }

        public ILogger CreateLogger(string categoryName)
        {
            return _loggerFactory.CreateLogger(categoryName);
        }

        public void Dispose()
        {
            // This also disposes a factory passed in through the second constructor, so the caller
            // must not keep using it afterwards.
            _loggerFactory.Dispose();
        }
    }
}
