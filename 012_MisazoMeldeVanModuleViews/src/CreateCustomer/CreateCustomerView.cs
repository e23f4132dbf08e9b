/*
 * Lets the user fill in a new customer and save it through the command. ViewReadyAsync asks the
 * command for a fresh Customer, and the Customer setter binds it and its contact-person collection
 * to the designer's two binding sources. OK stays disabled until the name editor holds non-empty
 * text. That check runs when the dialog is first shown and again on every name change. Clicking OK
 * keeps the dialog open while the command saves, then closes it with OK. The person lookup's Plus
 * button collects a new contact, adds it to the bound collection and selects it.
 */
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Properties;

namespace Misazo.MeldeVan.Module.Views.CreateCustomer;

[LocalizationAttribute("fd8c5fbb-9bc4-42f5-bc06-a21a2e4ffc7b")]
public partial class CreateCustomerView : MeldeVanDialog, ICreateCustomerView {
    ICreateCustomerViewCommand? _command;

    public void WithCommand(ICreateCustomerViewCommand command) => _command = command;

    public Customer Customer {
        set {
            bindSrcCustomer.DataSource             = value;
            // The value must not be null, because its contact-person collection is read here.
            bindSrcCustomerContactPerson.DataSource = value.CustomerContactPerson;
        }
        get => (bindSrcCustomer.DataSource as Customer)!;
    }

    public CustomerContactPerson? CustomerContactPerson => bindSrcCustomerContactPerson.GetCurrent<CustomerContactPerson>();

    public CreateCustomerView(ICreateCustomerViewCommand command) {
        _command = command;

        InitializeComponent();

        CreateButtons([DialogResult.OK, DialogResult.Cancel], buttons => {
            buttons[DialogResult.OK].Enabled = false;
            buttons[DialogResult.OK].OnAsyncClick(async (_, _) => {
                // Resetting to None stops the click from closing the dialog early; if the save
                // throws, the next line never runs and the dialog stays open.
                DialogResult = DialogResult.None;
                await _command.SaveCustomerAsync(Customer);
                DialogResult = DialogResult.OK;
            }).DisposeWhen(this);
        });
        Shown += (_, _) => { EnableControls(); };
    }

    protected override async Task ViewReadyAsync() {
        Customer = await _command!.CreateCustomerInstanceAsync();
    }

    void editPerson_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
        var edit = (DevExpress.XtraEditors.LookUpEdit)sender;

        // Only the Plus button adds a person; any other button returns here unhandled.
        if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Plus) {
            return;
        }

        using var createContactPerson = new CreateContactPerson();
        createContactPerson.Caption = Resources.AddNewCustomerPerson;

        if (createContactPerson.Show() != DialogResult.OK) {
            return;
        }

        var customerPerson = new CustomerContactPerson {
            Id         = Guid.CreateVersion7(),
            Firstname  = createContactPerson.Firstname,
            Lastname   = createContactPerson.Lastname,
            CustomerId = Customer.Id,
            Email      = createContactPerson.Email,
            Phone      = createContactPerson.Phone,
            Notes      = createContactPerson.Notes,
        };

        bindSrcCustomerContactPerson.Add(customerPerson);

        edit.EditValue = customerPerson.Id;
    }

    void editName_EditValueChanged(object sender, EventArgs e) {
        EnableControls();
    }

    void EnableControls() {
        // Both DBNull and null or empty text disable OK; a single space still enables it.
        Buttons[DialogResult.OK].Enabled = editName.EditValue != DBNull.Value && !string.IsNullOrEmpty((string)editName.EditValue);
    }
}
