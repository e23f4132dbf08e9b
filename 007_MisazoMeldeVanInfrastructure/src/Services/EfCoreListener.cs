using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Storage.Internal;

namespace Misazo.MeldeVan.Infrastructure.Services;


/// <summary>
/// A class that listens to the diagnostic events of EntityFramework and publishes the
/// statistics of each executed SQL command.
/// </summary>
public sealed class EfCoreListener : IDisposable
{
 
    private readonly CompositeDisposable _subscriptions = new();
    private readonly Subject<SqlCommandStatistics> _messages = new();

    /// <summary>
    /// The statistics of the DbCommands that EntityFramework executes against a SQL Server
    /// database are published with <see cref="Observable"/>.
    /// </summary>
    public IObservable<SqlCommandStatistics> Observable { get; }

    public EfCoreListener()
    {
        Observable = _messages.AsObservable();

        // AllListeners replays listeners that already exist and reports later ones, so the EF Core
        // listener is caught whichever starts first.
        var subscriber2 = DiagnosticListener.AllListeners
            .Where(c => c.Name == "Microsoft.EntityFrameworkCore")
            .Subscribe(listener => 
            {
                var diagnosticObserver = Observer.Create<KeyValuePair<string, object?>>(e =>
                {
                    if (e.Value is ConnectionEventData connectionEventData
                        && connectionEventData.Connection is SqlConnection sqlSqlConnection)
                    {
                        // Statistics are switched on when the connection is opening, so the
                        // counters already run when the first command on it executes.
                        sqlSqlConnection.StatisticsEnabled = true;
                        return;
                    }

                    DbCommand command;
                    if (e.Value is DataReaderDisposingEventData dataReaderDisposingEventData)
                    {
                        // Commands that return a reader are recorded when the reader is disposed,
                        // after its rows have been read.
                        command = dataReaderDisposingEventData.Command;
                    }
                    else if (e.Value is CommandExecutedEventData commandExecutedEventData
                        && commandExecutedEventData.Result is not DbDataReader)
                    {
                        command = commandExecutedEventData.Command;
                    }
                    else
                    {
                        return;
                    }
                    var stats = new SqlCommandStatistics {
                        CommandText = command.CommandText,
                        CommandType = command.CommandType,
                        CommandTimeout = command.CommandTimeout,
                        Parameters = command.Parameters.FormatParameters(true),
                    };
                    // When the connection is not a SqlConnection, the record is still published,
                    // with only the command text, type, timeout and parameters filled in.
                    if (command.Connection is SqlConnection sqlConnection)
                    {
                        // RetrieveStatistics returns counters accumulated since the last reset, so
                        // resetting right after reading makes each published record cover only
                        // this command; without the reset every record would include all earlier
                        // commands on the connection.
                        var result = sqlConnection.RetrieveStatistics();
                        sqlConnection.ResetStatistics();
                        stats.SelectRows = (long)result["SelectRows"];
                        stats.IduRows = (long)result["IduRows"];
                        stats.BytesReceived = (long)result["BytesReceived"];
                        stats.BytesSent = (long)result["BytesSent"];
                        stats.ExecutionTime = (long)result["ExecutionTime"];
                        stats.ConnectionTime = (long)result["ConnectionTime"];
                        stats.NetworkServerTime = (long)result["NetworkServerTime"];
                    }
                    Publish(stats);
                });
                
                // The filter limits the callback to connection-opening, command-executed and
                // reader-disposing events; every other EF Core event is dropped before the observer runs.
                _subscriptions.Add(
                    listener.Subscribe(
                        diagnosticObserver,
                        name =>
                            name == RelationalEventId.ConnectionOpening.Name
                            || name == RelationalEventId.CommandExecuted.Name
                            || name == RelationalEventId.DataReaderDisposing.Name));
            });

        _subscriptions.Add(subscriber2);
    }

    /// <summary>
    /// Publish the messages on the <see cref="Observable"/> should there any exceptions, this
    /// method will publish it to the observable.
    /// </summary>
    private void Publish(SqlCommandStatistics message)
    {
        try
        {
            _messages.OnNext(message);
        }
        catch (Exception ex)
        {
            // An exception thrown by a subscriber ends the stream with OnError, and after that no
            // further statistics reach any subscriber.
            _messages.OnError(ex);
        }
    }

    /// <summary>
    /// If the listener is disposed complete the <see cref="Observable" /> and
    /// dispose of any subscriptions.
    /// </summary>
    public void Dispose()
    {
        // Completing before disposing lets subscribers see the end of the stream before the
        // diagnostic subscriptions are released.
        _messages.OnCompleted();
        _subscriptions.Dispose();
    }

}
