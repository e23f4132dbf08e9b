namespace Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;

/// <summary>
/// Shows each smart part in an MDI child window of the shell (the shell's document manager turns
/// those into tabs). Works before the shell is shown, so modules can add their first views while the
/// container is built.
/// </summary>
public class MdiWorkspace : WindowWorkspace
{
    private readonly Form _parent;

    public MdiWorkspace(Form parent)
    {
        _parent = parent;
        _parent.MdiChildActivate += (_, _) =>
        {
            if (_parent.ActiveMdiChild is { } child && Windows.FirstOrDefault(w => w.Value == child).Key is { } smartPart)
            {
                OnSmartPartActivated(smartPart);
            }
        };
    }

    protected override void ShowModeless(Form form)
    {
        form.MdiParent = _parent;
        form.Show();
    }
}
