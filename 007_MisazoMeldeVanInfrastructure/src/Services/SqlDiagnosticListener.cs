/*
 * Listens to SqlClient diagnostic events and publishes a statistics record for each finished
 * command on Observable. Opening a connection switches its statistics on, the before-command event
 * stores the formatted parameters keyed by connection id, and the after-command event maps the
 * statistics, adds the command details and those parameters, and pushes the record. All
 * subscriptions live until Dispose, which also completes the stream.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Mapster;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore.Storage.Internal;

namespace Misazo.MeldeVan.Infrastructure.Services;

/// <summary>
/// DiagnosticListener for Sql tracing of SqlClient
/// </summary>
public class SqlDiagnosticListener : IDisposable
{
    public IObservable<SqlCommandStatistics>
        Observable { get; }

    private readonly CompositeDisposable _subscriptions = new();
    private readonly Subject<SqlCommandStatistics> _messages = new();
    /// <summary>
    /// Parameters waiting for their matching after-command event, one entry per connection id;
    /// concurrent because diagnostic events can arrive on several threads at once.
    /// </summary>
    private readonly ConcurrentDictionary<Guid?, string> _parameters = new();

    public SqlDiagnosticListener()
    {
        Observable = _messages.AsObservable();

        // AllListeners also reports listeners that already exist, so the SqlClient listener is
        // caught whether it was created before or after this subscription.
        var sqlClient = DiagnosticListener.AllListeners
            .Where(c => c.Name == "SqlClientDiagnosticListener")
            .Subscribe(listener =>
            {
                var observer = new AnonymousObserver<KeyValuePair<string, object>>(data =>
                {
                    var (key, value) = data;
                    switch (key)
                    {
                        //https://github.com/dotnet/SqlClient/blob/main/tools/intercept/Microsoft.Data.SqlClient.DiagnosticListener/SqlClientDiagnosticListenerExtensions.cs
                        case "Microsoft.Data.SqlClient.WriteConnectionOpenBefore":
                        {
                            var connection = GetPropertyValue<SqlConnection>(value, "Connection");
                            // Enables collection of the connection statistics that the
                            // after-command event reads.
                            connection.StatisticsEnabled = true;
                            break;
                        }
                        case "Microsoft.Data.SqlClient.WriteCommandBefore":
                        {
                            // store parameters in _parameters
                            var connectionId = GetPropertyValue<Guid?>(value, "ConnectionId");
                            if (connectionId != null)
                            {
                                var sqlCommand = GetPropertyValue<SqlCommand>(value, "Command");
                                // Any entry still pending for that connection is replaced, so
                                // each command reports its own parameters.
                                _parameters[connectionId.Value] =
                                    sqlCommand.Parameters.FormatParameters(true);
                            }

                            break;
                        }
                        case "Microsoft.Data.SqlClient.WriteCommandAfter":
                        {
                            // A missing or differently typed Statistics value falls back to an
                            // empty dictionary, leaving every counter at zero; keys become strings
                            // so Mapster can match them to property names.
                            var properties = (GetPropertyValue<Dictionary<object, object>>(value, "Statistics")
                                    ?? new Dictionary<object, object>())
                                .ToDictionary(c => c.Key.ToString(), c => c.Value);

                            var stats = Mapster.TypeAdapter.Adapt<SqlCommandStatistics>(properties);
                            var command = GetPropertyValue<SqlCommand>(value, "Command");
                            stats.CommandText = command.CommandText;
                            stats.CommandType = command.CommandType;
                            stats.CommandTimeout = command.CommandTimeout;

                            // fetch parameters
                            var connectionId = GetPropertyValue<Guid?>(value, "ConnectionId");
                            // The stored entry is removed once used, so a later command on the
                            // same connection reports parameters only if its own before event
                            // stored them.
                            if (connectionId != null && _parameters.TryGetValue(connectionId.Value,
                                    out var parameters))
                            {
                                stats.Parameters = parameters;
                                _parameters.Remove(connectionId, out _);
                            }

                            Publish(stats);
                            break;
                        }
                    }
                });
                // IsEnabled limits delivery to the three events handled above.
                _subscriptions.Add(listener.Subscribe(observer, IsEnabled));
            });
        _subscriptions.Add(sqlClient);
    }

    private static bool IsEnabled(string name)
    {
        return name switch
        {
            "Microsoft.Data.SqlClient.WriteConnectionOpenBefore" or "Microsoft.Data.SqlClient.WriteCommandBefore" or
                "Microsoft.Data.SqlClient.WriteCommandAfter" => true,
            _ => false
        };
    }

    private void Publish(SqlCommandStatistics message)
    {
        // If a subscriber throws, the error is passed to OnError, which ends the subject; later
        // records are no longer delivered.
        try
        {
            _messages.OnNext(message);
        }
        catch (Exception ex)
        {
            _messages.OnError(ex);
        }
    }

    public void Dispose()
    {
        // Subscribers are told the stream has ended before the event subscriptions are torn down.
        _messages.OnCompleted();

        _subscriptions.Dispose();
        _parameters.Clear();
    }

    private static T GetPropertyValue<T>(object obj, string propertyName)
    {
        // Reflection reads the public property by name; a missing property, a null value or a
        // value of another type yields default(T).
        var value = obj.GetType().GetProperty(propertyName)?.GetValue(obj);
        if (value is T)
        {
            return (T) value;
        }

        return default(T);
    }
}
