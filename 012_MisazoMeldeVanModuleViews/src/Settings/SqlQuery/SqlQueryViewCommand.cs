using System;
using System.Data;

namespace Misazo.MeldeVan.Module.Views.Settings.SqlQuery;

/// <summary>
/// Runs the delegate passed in, or the contract's default body when none is passed.
/// </summary>
public class SqlQueryViewCommand : ISqlQueryViewCommand
{
    private class DefaultImplementation : ISqlQueryViewCommand { }
    private readonly ISqlQueryViewCommand _impl = new DefaultImplementation();

    private readonly Func<string, Task<DataTable>> _executeAsync;

    public SqlQueryViewCommand(Func<string, Task<DataTable>>? executeAsync = null)
    {
        _executeAsync = executeAsync ?? _impl.ExecuteAsync;
    }

    public Task<DataTable> ExecuteAsync(string sql) => _executeAsync(sql);
}
