using DevExpress.XtraEditors;
using Misazo.MeldeVan.Module.Controls2;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Workcodes;

/// <summary>
/// Asks for a work code's code, name and unit. Caption is the work code's name and is shown as the
/// window's title as well.
/// </summary>
public class WorkCodeDialog : FieldsDialog
{
    private readonly TextEdit _code;
    private readonly TextEdit _name;
    private readonly TextEdit _unitName;

    public WorkCodeDialog()
    {
        _code = AddText(nameof(Code));
        _name = AddText(nameof(Caption));
        _unitName = AddText(nameof(UnitName));
    }

    public string Code
    {
        get => _code.Text;
        set => _code.Text = value;
    }

    public new string Caption
    {
        get => _name.Text;
        set => _name.Text = base.Caption = value;
    }

    public string UnitName
    {
        get => _unitName.Text;
        set => _unitName.Text = value;
    }
}
