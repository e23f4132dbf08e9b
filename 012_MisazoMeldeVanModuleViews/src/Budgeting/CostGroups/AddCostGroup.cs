using DevExpress.XtraEditors;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Module.Controls2;

namespace Misazo.MeldeVan.Module.Views.Budgeting.CostGroups;

/// <summary>
/// Asks for a new cost group: code, description and whether it is general (for all projects).
/// OkButtonPromise hands the OK button to the caller when it is created, so the caller decides
/// when the dialog may close.
/// </summary>
public class AddCostGroup : FieldsDialog
{
    private readonly TextEdit _code;
    private readonly TextEdit _description;
    private readonly CheckEdit _general;

    public AddCostGroup()
    {
        _code = AddText(nameof(Code));
        _description = AddText(nameof(Description));
        _general = Add(nameof(General), new CheckEdit());
    }

    public event Action<SimpleButton> OkButtonPromise = delegate { };

    public string? Code => _code.Text;

    public string Description => _description.Text;

    public bool General => _general.Checked;

    protected override void ConfigureButtons(MessageButtonCollection buttons)
    {
        if (buttons[System.Windows.Forms.DialogResult.OK] is { } ok)
            OkButtonPromise(ok);
    }
}
