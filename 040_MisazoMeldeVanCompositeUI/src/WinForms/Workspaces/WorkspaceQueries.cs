using System.ComponentModel;
using Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;

namespace Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;

/// <summary>
/// The lookups every workspace shares; they work on SmartParts and Activate only.
/// </summary>
internal static class WorkspaceQueries
{
    public static bool TryActivate<T>(IWorkspace workspace, out T smartPart, Func<T, bool>? predicate)
    {
        foreach (T part in workspace.SmartParts.OfType<T>())
        {
            if (predicate is null || predicate(part))
            {
                workspace.Activate(part!);
                smartPart = part;
                return true;
            }
        }

        smartPart = default!;
        return false;
    }

    public static T? View<T>(IWorkspace workspace, Func<T, bool>? predicate)
    {
        return workspace.SmartParts.OfType<T>().FirstOrDefault(part => predicate is null || predicate(part));
    }

    public static void WhenSmartPartActivated<T>(IWorkspace workspace, T smartPart, Action<T> action)
    {
        void Handler(object? sender, WorkspaceEventArgs e)
        {
            if (ReferenceEquals(e.SmartPart, smartPart))
            {
                action(smartPart);
            }
        }

        workspace.SmartPartActivated += Handler;
        if (smartPart is IComponent component)
        {
            component.Disposed += (_, _) => workspace.SmartPartActivated -= Handler;
        }
    }

    /// <summary>
    /// The info in the workspace's own type; from any other kind only the text is taken.
    /// </summary>
    public static TNative ToNative<TNative>(SmartPartInfo info)
        where TNative : SmartPartInfo, new()
    {
        return info as TNative ?? new TNative { Text = info.Text };
    }
}
