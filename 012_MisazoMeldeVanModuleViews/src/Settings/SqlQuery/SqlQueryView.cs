using MediatR;
using Misazo.MeldeVan.Application.Support.Command;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Module.Properties;

namespace Misazo.MeldeVan.Module.Views.Settings.SqlQuery;

/// <summary>
/// Runs the SQL typed in against the database and shows what it returns (rows, the number of rows
/// affected, or the error). ISqlQueryView has no members, so the view sends the query itself.
/// </summary>
public partial class SqlQueryView : UserControlWithProgressBar, ISqlQueryView
{
    private readonly IMediator _mediator;

    public SqlQueryView(IMediator mediator)
    {
        _mediator = mediator;
        InitializeComponent();

        groupQuery.Text = Resources.SqlQuery;
        btnExecute.OnAsyncClick((_, _) => ExecuteAsync());
    }

    private async Task ExecuteAsync()
    {
        var result = await WithProgressBarAsync(() => _mediator.Send(new ExecuteRawSql(memoSql.Text)));

        // The columns differ from query to query; a view without columns builds them from the
        // new data source.
        grdvResult.Columns.Clear();
        grdcResult.DataSource = result;
    }
}
