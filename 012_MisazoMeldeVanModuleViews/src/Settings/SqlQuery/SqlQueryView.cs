using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Module.Properties;

namespace Misazo.MeldeVan.Module.Views.Settings.SqlQuery;

/// <summary>
/// Runs the SQL typed in against the database and shows what it returns (rows, the number of rows
/// affected, or the error), through its command.
/// </summary>
public partial class SqlQueryView : UserControlWithProgressBar, ISqlQueryView
{
    private ISqlQueryViewCommand _command;

    public SqlQueryView(ISqlQueryViewCommand command)
    {
        _command = command;
        InitializeComponent();

        groupQuery.Text = Resources.SqlQuery;
        btnExecute.Text = Resources.Execute;
        btnExecute.OnAsyncClick((_, _) => ExecuteAsync());
    }

    public void WithCommand(ISqlQueryViewCommand command) => _command = command;

    private async Task ExecuteAsync()
    {
        var result = await WithProgressBarAsync(() => _command.ExecuteAsync(memoSql.Text));

        // The columns differ from query to query; a view without columns builds them from the
        // new data source.
        grdvResult.Columns.Clear();
        grdcResult.DataSource = result;
    }
}
