using System.Reflection;
using Autofac;
using Autofac.Core;
using Autofac.Features.AttributeFilters;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.CompositeUI.Extensions;

public static class ContainerBuilderExtensions
{
    /// <summary>
    /// Registers the assembly's views (as themselves and as their view interfaces), presenters
    /// (as IPresenter&lt;TView&gt; and Presenter&lt;TView&gt;, their [KeyFilter] parameters
    /// honoured) and view commands (as their command interfaces; a view's
    /// constructor takes one, which the presenter then replaces through WithCommand), a new
    /// instance per resolve. The assembly's <c>delegate IPresenter&lt;IXView&gt; XxxFactory(...)</c>
    /// (or Presenter&lt;IXView&gt;) types then resolve as Autofac
    /// delegate factories, their arguments matched to the presenter's constructor by name.
    /// <paramref name="onActivated"/> runs for each view created. Views are owned by whoever shows
    /// them: disposing a view ends its scope (see LifetimeScopeExtensions.View).
    /// </summary>
    public static void RegisterViews(this ContainerBuilder builder, Assembly assembly, Action<IActivatedEventArgs<object>> onActivated)
    {
        Type[] types = assembly.GetTypes()
            .Where(t => t is { IsClass: true, IsAbstract: false, IsGenericTypeDefinition: false })
            .ToArray();

        foreach (Type viewType in types.Where(t => typeof(IView).IsAssignableFrom(t)))
        {
            builder.RegisterType(viewType)
                .AsSelf()
                .As(ViewInterfaces(viewType))
                .InstancePerDependency()
                .ExternallyOwned()
                .OnActivated(onActivated);
        }

        foreach (Type commandType in types.Where(t => typeof(ICommand).IsAssignableFrom(t)))
        {
            builder.RegisterType(commandType)
                .AsSelf()
                .As(CommandInterfaces(commandType))
                .InstancePerDependency();
        }

        foreach (Type presenterType in types)
        {
            if (PresentedView(presenterType) is { } viewType)
            {
                builder.RegisterType(presenterType)
                    .AsSelf()
                    .As(typeof(IPresenter<>).MakeGenericType(viewType), typeof(Presenter<>).MakeGenericType(viewType))
                    .WithAttributeFiltering()
                    .InstancePerDependency();
            }
        }
    }

    private static Type[] ViewInterfaces(Type viewType)
    {
        return viewType.GetInterfaces()
            .Where(i => typeof(IView).IsAssignableFrom(i) && i.Assembly != typeof(IView).Assembly)
            .ToArray();
    }

    private static Type[] CommandInterfaces(Type commandType)
    {
        return commandType.GetInterfaces()
            .Where(i => typeof(ICommand).IsAssignableFrom(i) && i != typeof(ICommand))
            .ToArray();
    }

    private static Type? PresentedView(Type type)
    {
        for (Type? t = type.BaseType; t is not null; t = t.BaseType)
        {
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Presenter<>))
            {
                return t.GetGenericArguments()[0];
            }
        }

        return null;
    }
}
