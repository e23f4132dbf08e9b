using DevExpress.XtraEditors;
using Misazo.MeldeVan.Module.Controls2;

namespace Misazo.MeldeVan.Module.Views.Gallery;

/// <summary>
/// Asks for a text of several lines; Label is the text above the editor (none when null).
/// </summary>
public class MemoDialog : FieldsDialog
{
    private readonly MemoEdit _memo;
    private readonly LabelControl _label;

    public MemoDialog()
    {
        _memo = Add(string.Empty, new MemoEdit(), 100);
        _label = Controls.OfType<LabelControl>().First();
    }

    public string InputValue
    {
        get => _memo.Text;
        set => _memo.Text = value;
    }

    public string? Label
    {
        get => _label.Text;
        set
        {
            _label.Text = value;
            _label.Visible = !string.IsNullOrEmpty(value);
        }
    }
}
