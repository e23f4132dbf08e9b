using Autofac;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.CompositeUI.Extensions;

/// <summary>
/// Creating a view goes through its presenter: each view gets a lifetime scope of its own in which
/// the presenter, the view and their dependencies are resolved, and that scope ends when the view is
/// disposed.
/// </summary>
public static class LifetimeScopeExtensions
{
    public static TView View<TView>(this ILifetimeScope scope)
        where TView : IView
    {
        return CreateView(scope, viewScope => viewScope.Resolve<IPresenter<TView>>());
    }

    /// <summary>
    /// For presenters that take arguments: the factory delegate is resolved in the view's scope and
    /// called by <paramref name="create"/>.
    /// </summary>
    public static IView View<TFactory>(this ILifetimeScope scope, Func<TFactory, IPresenter<IView>> create)
        where TFactory : Delegate
    {
        return CreateView(scope, viewScope => create(viewScope.Resolve<TFactory>()));
    }

    private static TView CreateView<TView>(ILifetimeScope scope, Func<ILifetimeScope, IPresenter<TView>> resolvePresenter)
        where TView : IView
    {
        ILifetimeScope viewScope = scope.BeginLifetimeScope();
        try
        {
            TView view = resolvePresenter(viewScope).View;
            view.DisposeWith(viewScope);
            return view;
        }
        catch
        {
            viewScope.Dispose();
            throw;
        }
    }
}
