/*
 * Builds a three-field text dialog and returns each field's current text through a read-only
 * property.
 */
namespace Misazo.MeldeVan.Module.Controls2;

/// <summary>
/// Asks for a new worker's code and name.
/// </summary>
public class CreateWorker : FieldsDialog
{
    private readonly DevExpress.XtraEditors.TextEdit _code;
    private readonly DevExpress.XtraEditors.TextEdit _firstname;
    private readonly DevExpress.XtraEditors.TextEdit _lastname;

    public CreateWorker()
    {
        // The fields are added in this order, and each is passed the name of the property that
        // reads it.
        _code = AddText(nameof(Code));
        _firstname = AddText(nameof(Firstname));
        _lastname = AddText(nameof(Lastname));
    }

    public string Code => _code.Text;

    public string Firstname => _firstname.Text;

    public string Lastname => _lastname.Text;
}
