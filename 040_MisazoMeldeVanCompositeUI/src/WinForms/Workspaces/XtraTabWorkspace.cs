/*
 * Puts each shown control, filled to size, on a tab page of its own and keeps a map from control
 * to page. Show creates the page the first time and later only updates its text and image; either
 * way it then selects the page. Selecting a page, by code or by the user, goes through
 * OnSmartPartActivated, which records the active part and raises SmartPartActivated only when that
 * part changes. Close unhooks the control, removes its page and disposes both; a control disposed
 * elsewhere loses its page through the Disposed handler. Typed queries go to WorkspaceQueries.
 */
using DevExpress.XtraTab;
using Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;

namespace Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;

/// <summary>
/// A tab control that shows each smart part on a tab page of its own; selecting a page activates its
/// smart part. Closing a smart part removes its page and disposes both; a smart part that is
/// disposed takes its page along.
/// </summary>
public class XtraTabWorkspace : XtraTabControl, IWorkspace
{
    private readonly Dictionary<Control, XtraTabPage> _pages = new();
    private Control? _activeSmartPart;

    public XtraTabWorkspace()
    {
        SelectedPageChanged += (_, e) =>
        {
            // The page is looked up by value. When no entry matches, FirstOrDefault gives a pair
            // whose Key is null, so the pattern fails and nothing is raised.
            if (e.Page is not null && _pages.FirstOrDefault(p => p.Value == e.Page).Key is { } smartPart)
            {
                OnSmartPartActivated(smartPart);
            }
        };
    }

    public event EventHandler<WorkspaceEventArgs>? SmartPartActivated;

    public IReadOnlyCollection<object> SmartParts => _pages.Keys.ToArray();

    public object? ActiveSmartPart => _activeSmartPart;

    public void Show(object smartPart, Action<XtraTabSmartPartInfo> configure)
    {
        var info = new XtraTabSmartPartInfo();
        configure(info);
        Show(smartPart, info);
    }

    void IWorkspace.Show(object smartPart, Action<SmartPartInfo> configure)
    {
        var info = new XtraTabSmartPartInfo();
        configure(info);
        Show(smartPart, info);
    }

    void IWorkspace.Show<TInfo>(object smartPart, Action<TInfo> configure)
    {
        var info = new TInfo();
        configure(info);
        Show(smartPart, WorkspaceQueries.ToNative<XtraTabSmartPartInfo>(info));
    }

    void IWorkspace.Apply<TInfo>(object smartPart, Action<TInfo> configure)
    {
        var info = new TInfo();
        configure(info);
        // configure runs even for a control not shown here; in that case nothing is applied.
        if (smartPart is Control control && _pages.TryGetValue(control, out var page))
        {
            Apply(page, WorkspaceQueries.ToNative<XtraTabSmartPartInfo>(info));
        }
    }

    public void Activate(object smartPart)
    {
        if (smartPart is Control control && _pages.TryGetValue(control, out var page))
        {
            // Selecting a different page also reaches the SelectedPageChanged handler; the
            // reference check in OnSmartPartActivated keeps the event from being raised twice.
            SelectedTabPage = page;
            OnSmartPartActivated(control);
        }
    }

    public void Close(object? smartPart)
    {
        if (smartPart is Control control && _pages.Remove(control, out var page))
        {
            // The handler is unhooked first so that it does not run while the page that holds the
            // control is disposed.
            control.Disposed -= SmartPart_Disposed;
            RemovePage(control, page);
            control.Dispose();
        }
    }

    public bool TryActivate<T>(Func<T, bool>? predicate = null) => WorkspaceQueries.TryActivate<T>(this, out _, predicate);

    public bool TryActivate<T>(out T smartPart, Func<T, bool>? predicate = null) => WorkspaceQueries.TryActivate(this, out smartPart, predicate);

    public bool TryActivate<T>(ref T smartPart) => WorkspaceQueries.TryActivate(this, out smartPart, null);

    public T? View<T>(Func<T, bool>? predicate = null) => WorkspaceQueries.View(this, predicate);

    public void WhenSmartPartActivated<T>(T smartPart, Action<T> action) => WorkspaceQueries.WhenSmartPartActivated(this, smartPart, action);

    private void Show(object smartPart, XtraTabSmartPartInfo info)
    {
        var control = (Control)smartPart;
        if (_pages.TryGetValue(control, out var existing))
        {
            Apply(existing, info);
            Activate(control);
            return;
        }

        var page = new XtraTabPage();
        Apply(page, info);
        control.Dock = DockStyle.Fill;
        page.Controls.Add(control);
        // The map entry exists before the page joins TabPages, so a SelectedPageChanged raised by
        // that addition can already find the control.
        _pages.Add(control, page);
        control.Disposed += SmartPart_Disposed;
        TabPages.Add(page);
        Activate(control);
    }

    private static void Apply(XtraTabPage page, XtraTabSmartPartInfo info)
    {
        page.Text = info.Text ?? string.Empty;
        // An image is only ever set, never cleared, so applying info without an image keeps the
        // page's earlier one.
        if (info.Image is not null)
        {
            page.ImageOptions.Image = info.Image;
        }
    }

    private void OnSmartPartActivated(Control smartPart)
    {
        if (ReferenceEquals(_activeSmartPart, smartPart))
        {
            return;
        }

        _activeSmartPart = smartPart;
        SmartPartActivated?.Invoke(this, new WorkspaceEventArgs(smartPart));
    }

    private void RemovePage(Control smartPart, XtraTabPage page)
    {
        if (ReferenceEquals(_activeSmartPart, smartPart))
        {
            _activeSmartPart = null;
        }

        TabPages.Remove(page);
        page.Dispose();
    }

    private void SmartPart_Disposed(object? sender, EventArgs e)
    {
        var control = (Control)sender!;
        control.Disposed -= SmartPart_Disposed;
        // If the workspace itself is already disposed, the entry is dropped without touching its
        // tab pages.
        if (_pages.Remove(control, out var page) && !IsDisposed)
        {
            RemovePage(control, page);
        }
    }
}
