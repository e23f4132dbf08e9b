/*
 * Collects the details of a new customer contact person. When OK is clicked it builds a
 * CustomerContactPerson from the four text boxes, stores it in CustomerContactPerson and awaits
 * the save callback given to Show. Calling the plain Show leaves the no-op callback in place.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Budgeting.Properties;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor;

[Localization("b7e2f4a9-3c51-4d86-a0e7-9f1c2d3b4a58")]
public class EditCustomerContactPersonView : MeldeVanDialog, IEditCustomerContactPersonView
{
    /// <summary>
    /// A no-op by default, so OK still works when the dialog is shown without a callback.
    /// </summary>
    private Func<CustomerContactPerson, Task> _saveAsync = _ => Task.CompletedTask;

    public EditCustomerContactPersonView()
    {
        InitializeComponent();
        Caption = Resources.AddCustomerPerson;
        CreateButtons([DialogResult.OK, DialogResult.Cancel], buttons =>
        {
            buttons[DialogResult.OK].OnAsyncClick(ButtonOK_ClickAsync).DisposeWhen(this);
        });
    }

    public string Title
    {
        get => Caption;
        set => Caption = value;
    }

    /// <summary>
    /// Null until OK is clicked, and replaced by a new object on each click.
    /// </summary>
    public CustomerContactPerson? CustomerContactPerson { get; private set; }

    public DialogResult Show(Func<CustomerContactPerson, Task> saveAsync)
    {
        _saveAsync = saveAsync;
        return Show();
    }

    private async Task ButtonOK_ClickAsync(object sender, EventArgs e)
    {
        // CreateVersion7 gives a new time-ordered id each time, and the text is copied as typed,
        // with no trimming or checks.
        CustomerContactPerson = new CustomerContactPerson
        {
            Id = Guid.CreateVersion7(),
            Firstname = editFirstname.Text,
            Lastname = editLastname.Text,
            Email = editEmail.Text,
            Phone = editPhone.Text
        };
        await _saveAsync(CustomerContactPerson);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components is not null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
        editFirstname = new TextEdit();
        editLastname = new TextEdit();
        editEmail = new TextEdit();
        editPhone = new TextEdit();
        SuspendLayout();
        editFirstname.Dock = DockStyle.Top;
        editFirstname.Name = "editFirstname";
        editLastname.Dock = DockStyle.Top;
        editLastname.Name = "editLastname";
        editEmail.Dock = DockStyle.Top;
        editEmail.Name = "editEmail";
        editPhone.Dock = DockStyle.Top;
        editPhone.Name = "editPhone";
        // 
        // EditCustomerContactPersonView
        // 
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(editPhone);
        Controls.Add(editEmail);
        Controls.Add(editLastname);
        Controls.Add(editFirstname);
        Name = nameof(EditCustomerContactPersonView);
        Size = new Size(380, 120);
        ResumeLayout(false);
    }

    private IContainer components;
    private TextEdit editFirstname;
    private TextEdit editLastname;
    private TextEdit editEmail;
    private TextEdit editPhone;
}
