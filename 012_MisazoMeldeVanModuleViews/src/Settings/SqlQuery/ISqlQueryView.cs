using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Settings.SqlQuery;

/// <summary>
/// The factory returns a presenter for ISqlQueryView.
/// </summary>
public delegate IPresenter<ISqlQueryView> SqlQueryFactory();

/// <summary>
/// The settings page for SQL queries.
/// </summary>
public interface ISqlQueryView : IViewWithCommand<ISqlQueryViewCommand>
{
}
