using System.Data;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Settings.SqlQuery;

/// <summary>
/// The SQL query page's request: run the SQL typed in. The default runs nothing and returns an
/// empty table.
/// </summary>
[DelegatingContractImplementation]
public interface ISqlQueryViewCommand : ICommand
{
    public Task<DataTable> ExecuteAsync(string sql) => Task.FromResult(new DataTable());
}
