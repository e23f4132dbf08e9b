using System.Data;
using MediatR;
using Misazo.MeldeVan.Application.Support.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Settings.SqlQuery;

/// <summary>
/// Sends the view's SQL to the database through ExecuteRawSql; its result is the rows, the number
/// of rows affected, or the error.
/// </summary>
public class SqlQueryPresenter : Presenter<ISqlQueryView>
{
    private readonly IMediator _mediator;

    public SqlQueryPresenter(ISqlQueryView view, IMediator mediator) : base(view)
    {
        _mediator = mediator;
        View.WithCommand(new SqlQueryViewCommand(ExecuteAsync));
    }

    private Task<DataTable> ExecuteAsync(string sql) => _mediator.Send(new ExecuteRawSql(sql));
}
