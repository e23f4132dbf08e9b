using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Settings.SqlQuery;

/// <summary>
/// The view has no members and no command, so there is nothing to present; the presenter exists
/// so that SqlQueryFactory resolves.
/// </summary>
public class SqlQueryPresenter : Presenter<ISqlQueryView>
{
    public SqlQueryPresenter(ISqlQueryView view) : base(view)
    {
    }
}
