using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;
using System.Reactive.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Module.Views.CreateCustomer;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Module.Views.ProjectCustomerData;

/// <summary>
/// The customer, contact person and invoice addresses of a project or addition, and the same for
/// the invoice-check customer. Every choice the user makes goes to the command the presenter passes
/// in WithCommand, which saves it.
/// </summary>
public partial class ProjectCustomerDataView : UserControlWithProgressBar, IProjectCustomerDataView
{
    private IProjectCustomerDataViewCommand _command;
    private bool _preventEvents;

    public ProjectCustomerDataView(IProjectCustomerDataViewCommand command)
    {
        _command = command;
        InitializeComponent();

        lookUpCustomer.AddClearButton();
        lookUpPerson.AddClearButton();
        lookUpInvoiceCheckCustomer.AddClearButton();
        lookUpInvoiceCheckPerson.AddClearButton();

        // Values set by the presenter (SetContactInfo, PreventEvents) are filtered out here, at the
        // moment the editor changes, since the handlers themselves start later on the UI queue.
        OnUserEditValueChanged(lookUpCustomer, () => CustomerSelectedAsync(false, null));
        OnUserEditValueChanged(lookUpInvoiceCheckCustomer, () => CustomerSelectedAsync(true, null));
        OnUserEditValueChanged(lookUpPerson, () => ChangeContactAsync(_command.PersonChangedAsync));
        OnUserEditValueChanged(lookUpInvoiceCheckPerson, () => ChangeContactAsync(_command.InvoiceCheckPersonChangedAsync));

        lookUpCustomer.OnAsyncButtonClick((_, e) => lookUpCustomer_ButtonClickAsync(false, e));
        lookUpInvoiceCheckCustomer.OnAsyncButtonClick((_, e) => lookUpCustomer_ButtonClickAsync(true, e));
        lookUpPerson.OnAsyncButtonClick((_, e) => lookUpPerson_ButtonClickAsync(false, e));
        lookUpInvoiceCheckPerson.OnAsyncButtonClick((_, e) => lookUpPerson_ButtonClickAsync(true, e));

        // The addresses are free text: each is saved when the user leaves its editor.
        memoInvoiceAddress.OnAsyncValidated((_, _) => SaveCustomAddressAsync(false));
        memoInvoiceCheckAddress.OnAsyncValidated((_, _) => SaveCustomAddressAsync(true));
    }

    public void WithCommand(IProjectCustomerDataViewCommand command) => _command = command;

    protected override async Task ViewReadyAsync()
    {
        // Write access is read once, for the project or addition the view was opened for.
        var readOnly = !await _command.HasWriteAccessAsync();
        foreach (var edit in new BaseEdit[] { lookUpCustomer, lookUpPerson, txtOrgNr, memoInvoiceAddress, lookUpInvoiceCheckCustomer, lookUpInvoiceCheckPerson, memoInvoiceCheckAddress })
        {
            edit.ReadOnly = readOnly;
            if (edit is ButtonEdit buttonEdit)
            {
                foreach (EditorButton button in buttonEdit.Properties.Buttons)
                {
                    if (button.Kind is ButtonPredefines.Plus or ButtonPredefines.Delete)
                        button.Enabled = !readOnly;
                }
            }
        }

        await WithProgressBarAsync(_command.ViewReadyAsync);
    }

    public Guid? CustomerId => lookUpCustomer.EditValue as Guid?;

    public Guid? InvoiceCheckCustomerId => lookUpInvoiceCheckCustomer.EditValue as Guid?;

    public Guid? CustomerContactPersonId => lookUpPerson.EditValue as Guid?;

    public Guid? InvoiceCheckCustomerContactPersonId => lookUpInvoiceCheckPerson.EditValue as Guid?;

    public string InvoiceAddress
    {
        get => memoInvoiceAddress.EditValue as string;
        set => memoInvoiceAddress.EditValue = value;
    }

    public string InvoiceCheckAddress
    {
        get => memoInvoiceCheckAddress.EditValue as string;
        set => memoInvoiceCheckAddress.EditValue = value;
    }

    public event Action<bool> PreventParentEvents = delegate { };

    public void SetContactInfo(IContactInfo contact)
    {
        SetWithoutEvents(() =>
        {
            lookUpCustomer.EditValue = contact?.CustomerId;
            lookUpPerson.EditValue = contact?.CustomerContactPersonId;
            lookUpInvoiceCheckCustomer.EditValue = contact?.InvoiceCheckCustomerId;
            lookUpInvoiceCheckPerson.EditValue = contact?.InvoiceCheckCustomerContactPersonId;
        });

        FilterLists();
    }

    public void SetAddition(Addition addition) => _command.AdditionChanged(addition);

    public Task SetAdditionsAsync(Guid[] keys) => WithProgressBarAsync(() => _command.AdditionsChangedAsync(keys));

    public void ToggleAddresses(bool show)
    {
        itemInvoiceAddress.Visibility = show ? LayoutVisibility.Always : LayoutVisibility.Never;
        itemInvoiceCheckAddress.Visibility = show ? LayoutVisibility.Always : LayoutVisibility.Never;
    }

    public void PreventEvents(bool prevent) => _preventEvents = prevent;

    public void FocusOrgNr()
    {
        txtOrgNr.Focus();
        txtOrgNr.SelectAll();
    }

    /// <summary>
    /// Sets editors without the change handlers saving what is set.
    /// </summary>
    private void SetWithoutEvents(Action set)
    {
        var prevent = _preventEvents;
        _preventEvents = true;
        set();
        _preventEvents = prevent;
    }

    private void OnUserEditValueChanged(BaseEdit edit, Func<Task> handler) =>
        DisposeWith(Observable
            .FromEventPattern<EventHandler, EventArgs>(h => edit.EditValueChanged += h, h => edit.EditValueChanged -= h)
            .Where(_ => !_preventEvents)
            .SubscribeTask(_ => handler()));

    /// <summary>
    /// Lists active customers, and persons of the chosen customer, leaving out those named
    /// "Slettet kontakt"; the ones the project or addition already holds stay listed.
    /// </summary>
    private void FilterLists()
    {
        var customerList = _command.GetCustomerList();
        bindSrcCustomer.SetFilteredSource(customerList.BindingList,
            p => p.Name != "Slettet kontakt" && p.IsActive || p.Id == CustomerId);
        bindSrcInvoiceCheckCustomer.SetFilteredSource(customerList.BindingList,
            p => p.Name != "Slettet kontakt" && p.IsActive || p.Id == InvoiceCheckCustomerId);
        bindSrcPerson.SetFilteredSource(customerList.PersonBindingList,
            p => p.CustomerId == CustomerId
              && (p.Firstname != "Slettet kontakt" || p.Id == _command.GetContact()?.CustomerContactPersonId));
        bindSrcInvoiceCheckPerson.SetFilteredSource(customerList.PersonBindingList,
            p => p.CustomerId == InvoiceCheckCustomerId
              && (p.Firstname != "Slettet kontakt" || p.Id == _command.GetContact()?.InvoiceCheckCustomerContactPersonId));

        // The organisation number is the chosen customer's own; edits are saved by the customer list.
        bindSrcCustomerDetails.DataSource = (object)FindCustomer(CustomerId) ?? typeof(Customer);
    }

    private Customer FindCustomer(Guid? id) =>
        id == null ? null : _command.GetCustomerList().BindingList.FirstOrDefault(p => p.Id == id);

    /// <summary>
    /// A new customer takes the given contact person or, when it has exactly one, its only person.
    /// </summary>
    private Task CustomerSelectedAsync(bool check, Guid? personId)
    {
        var lookUp = check ? lookUpInvoiceCheckPerson : lookUpPerson;
        var persons = check ? bindSrcInvoiceCheckPerson : bindSrcPerson;

        FilterLists();
        SetWithoutEvents(() => lookUp.EditValue = personId ?? (persons.Count == 1 ? ((CustomerContactPerson)persons[0]).Id : null));

        return check
            ? ChangeContactAsync(() => _command.InvoiceCheckCustomerChangedAsync(FindCustomer(InvoiceCheckCustomerId)))
            : ChangeContactAsync(() => _command.CustomerChangedAsync(FindCustomer(CustomerId)));
    }

    /// <summary>
    /// The command writes to the same project the parent screen shows, so the parent's own change
    /// events are held off while it runs.
    /// </summary>
    private async Task ChangeContactAsync(Func<Task> change)
    {
        PreventParentEvents(true);
        try
        {
            await WithProgressBarAsync(change);
        }
        finally
        {
            PreventParentEvents(false);
        }
    }

    private async Task lookUpCustomer_ButtonClickAsync(bool check, ButtonPressedEventArgs e)
    {
        if (e.Button.Kind != ButtonPredefines.Plus)
            return;

        using var createCustomer = _command.GetCreateCustomerView();
        if (createCustomer.Show() == DialogResult.OK)
        {
            SetWithoutEvents(() => (check ? lookUpInvoiceCheckCustomer : lookUpCustomer).EditValue = createCustomer.Customer.Id);

            // A customer created without a contact person leaves the contact person empty.
            await CustomerSelectedAsync(check, createCustomer.CustomerContactPerson?.Id);
        }
    }

    private async Task lookUpPerson_ButtonClickAsync(bool check, ButtonPressedEventArgs e)
    {
        var customerId = check ? InvoiceCheckCustomerId : CustomerId;
        // A contact person can only be added once a customer is chosen.
        if (e.Button.Kind != ButtonPredefines.Plus || !customerId.HasValue)
            return;

        using var dlg = new CreateContactPerson();
        dlg.Caption = Resources.AddNewCustomerPerson;
        if (dlg.Show() == DialogResult.OK)
        {
            var person = new CustomerContactPerson
            {
                Id = Guid.CreateVersion7(),
                CustomerId = customerId.Value,
                Firstname = dlg.Firstname,
                Lastname = dlg.Lastname,
                Email = dlg.Email,
                Phone = dlg.Phone,
                Notes = dlg.Notes
            };

            await _command.GetCustomerList().AddPersonAsync(person);
            // Selecting the new person goes through the editor's change event, which saves it.
            (check ? lookUpInvoiceCheckPerson : lookUpPerson).EditValue = person.Id;
        }
    }

    private Task SaveCustomAddressAsync(bool check)
    {
        // The addresses belong to additions and are shown only while one is selected.
        var item = check ? itemInvoiceCheckAddress : itemInvoiceAddress;
        return _preventEvents || item.Visibility != LayoutVisibility.Always
            ? Task.CompletedTask
            : WithProgressBarAsync(() => _command.SaveCustomAddressAsync(check));
    }
}
