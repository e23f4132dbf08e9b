using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

namespace Misazo.MeldeVan.Shell.Tests;

/// <summary>
/// RegisterViews registers a presenter with the view interface it presents; the presenter resolves
/// only if some class implements that interface. The built assemblies are read as metadata
/// (MetadataLoadContext, over the build output, the runtime and the Windows Desktop reference
/// assemblies the views are built with), so no WinForms type is loaded.
/// </summary>
public class ViewImplementationTests
{
    [Fact]
    public void Every_presenters_view_interface_has_a_class_that_implements_it()
    {
        var windowsDesktop = typeof(ViewImplementationTests).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>()
            .Single(a => a.Key == "WindowsDesktopReferenceAssemblies").Value!;
        Assert.True(Directory.Exists(windowsDesktop), windowsDesktop);
        var output = Directory.GetFiles(AppContext.BaseDirectory, "*.dll");
        var paths = output.Concat(Directory.GetFiles(windowsDesktop, "*.dll"))
            .Concat(Directory.GetFiles(RuntimeEnvironment.GetRuntimeDirectory(), "*.dll"))
            .DistinctBy(Path.GetFileName);
        using var context = new MetadataLoadContext(new PathAssemblyResolver(paths));
        // The source generator (a compiler extension built on Roslyn, which the output does not hold) is left out.
        var types = output.Where(f => Path.GetFileName(f).StartsWith("Misazo.MeldeVan.") && !f.EndsWith(".Tests.dll") && !f.EndsWith("Misazo.MeldeVan.Generator.dll"))
            .SelectMany(f => context.LoadFromAssemblyPath(f).GetTypes())
            .ToList();
        var viewInterfaces = types.Where(t => t is { IsClass: true, IsAbstract: false, IsGenericTypeDefinition: false })
            .Select(PresentedView)
            .OfType<Type>()
            .Distinct()
            .ToList();

        var implemented = types.Where(t => t is { IsClass: true, IsAbstract: false }).SelectMany(t => t.GetInterfaces()).ToHashSet();
        var missing = viewInterfaces
            .Where(i => !implemented.Contains(i))
            .Select(i => i.FullName)
            .Order()
            .ToList();

        Assert.True(viewInterfaces.Count > 100);
        Assert.Empty(missing);
    }

    private static Type? PresentedView(Type type)
    {
        for (var t = type.BaseType; t is not null; t = t.BaseType)
        {
            if (t.IsGenericType && t.GetGenericTypeDefinition().FullName == "Misazo.MeldeVan.CompositeUI.Presentation.Presenter`1")
            {
                return t.GetGenericArguments()[0];
            }
        }

        return null;
    }
}
