/*
 * A dialog that adds four single-line fields and a notes memo through the FieldsDialog helpers, in
 * that order. The read-only properties return whatever text each field holds when they are read.
 */
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Module.Controls2;

namespace Misazo.MeldeVan.Module.Views.CreateCustomer;

/// <summary>
/// Asks for a new contact person of a customer.
/// </summary>
public class CreateContactPerson : FieldsDialog
{
    private readonly TextEdit _firstname;
    private readonly TextEdit _lastname;
    private readonly TextEdit _email;
    private readonly TextEdit _phone;
    private readonly MemoEdit _notes;

    public CreateContactPerson()
    {
        _firstname = AddText(nameof(Firstname));
        _lastname = AddText(nameof(Lastname));
        _email = AddText(nameof(Email));
        _phone = AddText(nameof(Phone));
        _notes = Add(nameof(Notes), new MemoEdit(), 60);
    }

    /// <summary>
    /// Each property reads the editor live and does no trimming or checking, so it returns an empty
    /// string when nothing was typed.
    /// </summary>
    public string Firstname => _firstname.Text;

    public string Lastname => _lastname.Text;

    public string Email => _email.Text;

    public string Phone => _phone.Text;

    public string Notes => _notes.Text;
}
