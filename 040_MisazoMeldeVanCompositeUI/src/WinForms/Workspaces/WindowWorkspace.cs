using Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;

namespace Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;

/// <summary>
/// Shows each smart part in a window of its own. A modal window is shown with ShowDialog: Show
/// returns after it closes, the smart part has then left the workspace and its disposal is left to
/// the caller. Closing a modeless window disposes it with its smart part.
/// </summary>
public class WindowWorkspace : Workspace<WindowSmartPartInfo>
{
    private readonly Dictionary<Control, Form> _windows = new();

    protected IReadOnlyDictionary<Control, Form> Windows => _windows;

    protected override void ShowCore(Control smartPart, WindowSmartPartInfo info)
    {
        var form = CreateForm(smartPart, info);
        if (info.Modal)
        {
            try
            {
                form.ShowDialog(Form.ActiveForm);
            }
            finally
            {
                _windows.Remove(smartPart);
                Remove(smartPart);
                form.Controls.Remove(smartPart);
                form.Dispose();
            }
        }
        else
        {
            ShowModeless(form);
        }
    }

    protected virtual void ShowModeless(Form form)
    {
        form.Show(Form.ActiveForm);
    }

    protected Form CreateForm(Control smartPart, WindowSmartPartInfo info)
    {
        var form = new Form
        {
            ShowInTaskbar = false,
        };
        ApplyToForm(form, info, smartPart);
        smartPart.Dock = DockStyle.Fill;
        form.Controls.Add(smartPart);
        form.ActiveControl = smartPart;
        _windows[smartPart] = form;

        form.Activated += (_, _) => OnSmartPartActivated(smartPart);
        form.FormClosed += (_, _) =>
        {
            // A window closed by the user takes its smart part along; the modal case is handled
            // where ShowDialog returns.
            if (_windows.Remove(smartPart) && !form.Modal)
            {
                Remove(smartPart);
            }
        };
        return form;
    }

    protected override void ApplyCore(Control smartPart, WindowSmartPartInfo info)
    {
        if (_windows.TryGetValue(smartPart, out var form))
        {
            ApplyToForm(form, info, smartPart);
        }
    }

    protected override void ActivateCore(Control smartPart)
    {
        if (_windows.TryGetValue(smartPart, out var form))
        {
            form.Activate();
        }
    }

    protected override void CloseCore(Control smartPart)
    {
        if (_windows.Remove(smartPart, out var form) && !form.IsDisposed)
        {
            form.Close();
            form.Dispose();
        }
    }

    private static void ApplyToForm(Form form, WindowSmartPartInfo info, Control smartPart)
    {
        form.Text = info.Text ?? string.Empty;
        form.ControlBox = info.ControlBox;
        form.StartPosition = info.StartPosition;
        form.FormBorderStyle = info.FormBorderStyle;
        form.WindowState = info.WindowState;
        form.ClientSize = info.ClientSize.IsEmpty ? smartPart.Size : info.ClientSize;
        if (info.Icon is not null)
        {
            form.Icon = info.Icon;
        }
    }
}
