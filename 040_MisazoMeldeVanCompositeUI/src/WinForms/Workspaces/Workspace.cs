using Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;

namespace Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;

/// <summary>
/// Bookkeeping shared by the workspaces that are not controls themselves: the list of smart parts,
/// the active one and the activation event. A derived workspace creates, activates and removes the
/// host (form, dock panel) of each smart part and reports activations through OnSmartPartActivated.
/// A smart part that is disposed leaves the workspace.
/// </summary>
public abstract class Workspace<TInfo> : IWorkspace
    where TInfo : SmartPartInfo, new()
{
    private readonly List<Control> _smartParts = new();
    private Control? _activeSmartPart;

    public event EventHandler<WorkspaceEventArgs>? SmartPartActivated;

    public IReadOnlyCollection<object> SmartParts => _smartParts.ToArray();

    public object? ActiveSmartPart => _activeSmartPart;

    public void Show(object smartPart, Action<TInfo> configure)
    {
        var info = new TInfo();
        configure(info);
        Show(smartPart, info);
    }

    void IWorkspace.Show(object smartPart, Action<SmartPartInfo> configure)
    {
        var info = new TInfo();
        configure(info);
        Show(smartPart, info);
    }

    void IWorkspace.Show<T>(object smartPart, Action<T> configure)
    {
        var info = new T();
        configure(info);
        Show(smartPart, WorkspaceQueries.ToNative<TInfo>(info));
    }

    void IWorkspace.Apply<T>(object smartPart, Action<T> configure)
    {
        var info = new T();
        configure(info);
        if (smartPart is Control control && _smartParts.Contains(control))
        {
            ApplyCore(control, WorkspaceQueries.ToNative<TInfo>(info));
        }
    }

    public void Activate(object smartPart)
    {
        if (smartPart is Control control && _smartParts.Contains(control))
        {
            ActivateCore(control);
            OnSmartPartActivated(control);
        }
    }

    public void Close(object smartPart)
    {
        if (smartPart is Control control && _smartParts.Contains(control))
        {
            Remove(control);
            CloseCore(control);
        }
    }

    public bool TryActivate<T>(Func<T, bool>? predicate = null) => WorkspaceQueries.TryActivate<T>(this, out _, predicate);

    public bool TryActivate<T>(out T smartPart, Func<T, bool>? predicate = null) => WorkspaceQueries.TryActivate(this, out smartPart, predicate);

    public bool TryActivate<T>(ref T smartPart) => WorkspaceQueries.TryActivate(this, out smartPart, null);

    public T? View<T>(Func<T, bool>? predicate = null) => WorkspaceQueries.View(this, predicate);

    public void WhenSmartPartActivated<T>(T smartPart, Action<T> action) => WorkspaceQueries.WhenSmartPartActivated(this, smartPart, action);

    private void Show(object smartPart, TInfo info)
    {
        var control = (Control)smartPart;
        if (_smartParts.Contains(control))
        {
            ApplyCore(control, info);
            Activate(control);
            return;
        }

        _smartParts.Add(control);
        control.Disposed += SmartPart_Disposed;
        ShowCore(control, info);

        // A modal window has already closed and left the workspace here.
        if (_smartParts.Contains(control))
        {
            OnSmartPartActivated(control);
        }
    }

    /// <summary>
    /// Creates the host of a new smart part and shows it.
    /// </summary>
    protected abstract void ShowCore(Control smartPart, TInfo info);

    protected abstract void ApplyCore(Control smartPart, TInfo info);

    protected abstract void ActivateCore(Control smartPart);

    /// <summary>
    /// Removes the host of a smart part that has already left the list, disposing both.
    /// </summary>
    protected abstract void CloseCore(Control smartPart);

    /// <summary>
    /// Takes a smart part out of the list without touching its host.
    /// </summary>
    protected void Remove(Control smartPart)
    {
        smartPart.Disposed -= SmartPart_Disposed;
        _smartParts.Remove(smartPart);
        if (ReferenceEquals(_activeSmartPart, smartPart))
        {
            _activeSmartPart = null;
        }
    }

    protected void OnSmartPartActivated(Control smartPart)
    {
        if (ReferenceEquals(_activeSmartPart, smartPart) || !_smartParts.Contains(smartPart))
        {
            return;
        }

        _activeSmartPart = smartPart;
        SmartPartActivated?.Invoke(this, new WorkspaceEventArgs(smartPart));
    }

    private void SmartPart_Disposed(object? sender, EventArgs e)
    {
        var control = (Control)sender!;
        Remove(control);
        CloseCore(control);
    }
}
