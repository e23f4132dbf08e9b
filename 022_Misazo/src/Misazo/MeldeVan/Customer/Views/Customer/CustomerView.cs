/*
 * Drives a customer maintenance screen: a customer grid on top, two child grids below for contact
 * persons and per-speciality contacts, and a docked details form bound to the same customer
 * binding source. All data comes through the command object. Its customer list supplies the
 * binding lists and carries out every add and delete, while the view filters, validates and
 * forwards. Handlers are wired in the constructor, but data binding, AddingNew hooks, layouts and
 * write permission are set up in ViewReadyAsync. Moving the focused customer re-filters both child
 * grids to that customer's id, and the active/inactive menu re-filters the customer grid itself.
 */
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Customer.Properties;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Shared.Extensions;
using System.ComponentModel;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Common.Extensions;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Application.Common.Models;
using DevExpress.XtraGrid;
using System.Windows.Forms;

namespace Misazo.MeldeVan.Customer.Views.Customer;

[Localization("43f70139-f505-454a-8362-1d5b7056273b")]
public partial class CustomerView : UserControlWithProgressBar, ICustomerView
{
    private readonly ILayoutManager _layoutManager;
    /// <summary>
    /// Not readonly because WithCommand can replace it after construction; every later call goes
    /// through whichever command was set last.
    /// </summary>
    private ICustomerViewCommand _command;

    /// <summary>
    /// Created on first use in panelContainer1_ActiveChildChanged; null until then, and that null
    /// is the only guard against building it twice.
    /// </summary>
    private Chat _chat;

    /// <summary>
    /// Swaps the command object; data already bound from the previous command's customer list stays
    /// bound until ViewReadyAsync or a filter change reads the list again.
    /// </summary>
    public void WithCommand(ICustomerViewCommand command) => _command = command;

    public CustomerView(ILayoutManager layoutManager, ICustomerViewCommand command)
    {
        _layoutManager = layoutManager;
        _command = command;
        InitializeComponent();
        // The async grid events are attached here through extension helpers, after
        // InitializeComponent, because the grids do not exist before it.
        grdvCustomer.OnAsyncValidateRow(grdvCustomer_ValidateRowAsync);
        grdvCustomerContactPerson.OnAsyncKeyUp(grdvCustomerContactPerson_KeyUpAsync);
        grdvCustomerContactPerson.OnAsyncValidateRow(grdvCustomerContactPerson_ValidateRowAsync);
        grdvCustomerContactsBySpeciality.OnAsyncValidateRow(grdvCustomerContactsBySpeciality_ValidateRowAsync);
        grdvCustomer.OnAsyncKeyUp(grdvCustomer_KeyUpAsync);
        editSpeciality.OnAsyncButtonClick(editSpeciality_ButtonClickAsync);
        editCategory.OnAsyncButtonClick(editCategory_ButtonClickAsync);
        grdvCustomerContactsBySpeciality.OnAsyncKeyUp(grdvCustomerContactsBySpeciality_KeyUpAsync);
        grdvCustomer.AddAsyncDeleteMenuItem(TryDeleteSelectedCustomersAsync);
        grdvCustomerContactsBySpeciality.AddAsyncDeleteMenuItem(TryDeleteSelectedContactsAsync);
        grdvCustomerContactPerson.AddAsyncDeleteMenuItem(TryDeleteSelectedPersonsAsync);
        grdvCustomer.FocusedRowChanged += GrdvCustomer_FocusedRowChanged;
        editResourceGroup.AddClearButton();
        // The designer marks radioActive as checked, so the submenu starts out showing its
        // caption; this matches the IsActive filter applied in ViewReadyAsync.
        menuActive.Caption = radioActive.Caption;
        radioActive.ItemClick += Active_ItemClick;
        radioNotActive.ItemClick += Active_ItemClick;
        radioAll.ItemClick += Active_ItemClick;
    }

    /// <summary>
    /// Null when nothing is current or the current item is not a Customer, for example before the
    /// binding source has data.
    /// </summary>
    private Domain.Entities.Customer CurrentCustomer => bindSrcCustomer.Current as Domain.Entities.Customer;

    private CustomerContactPerson CurrentPerson => bindSrcCustomerContactPerson.Current as CustomerContactPerson;

    private CustomerContactsBySpeciality CurrentCustomerContactsBySpeciality => bindSrcCustomerContactsBySpeciality.Current as CustomerContactsBySpeciality;

    private List<CustomerContactPerson> SelectedPersons => grdvCustomerContactPerson.GetSelectedRows<CustomerContactPerson>();

    private List<Domain.Entities.Customer> SelectedCustomers => grdvCustomer.GetSelectedRows<Domain.Entities.Customer>();

    private List<CustomerContactsBySpeciality> SelectedCustomerContactsBySpecialities => grdvCustomerContactsBySpeciality.GetSelectedRows<CustomerContactsBySpeciality>();

    /// <summary>
    /// Setter-only wrappers: assigning a new list rebinds the lookup editors that use these binding
    /// sources.
    /// </summary>
    private List<ListItem> AddressCategoryList { set => bindSrcAddressCategory.DataSource = value; }

    private List<ResourceGroup> ResourceGroups { set => bindSrcResourceGroup.DataSource = value; }

    private bool CanWrite { get; set; }

    protected override async Task ViewReadyAsync()
    {
        // Write access is fetched first, but it is only applied to the controls by EnableControls
        // at the very end of this method.
        CanWrite = await _command.HasWriteAccessAsync();

        grdvCustomer.AddSchemaColumns(await _command.GetUserDefinedSchemaAsync());

        var customers = _command.GetCustomerList();

        // Categories, specialities and contacts are loaded before any binding, so the lookup
        // columns can resolve ids to names as soon as rows appear.
        await customers.LoadCategoriesAsync();
        await customers.LoadSpecialitiesAsync();
        await customers.LoadContactsAsync();

        // Starts with the active-only filter, in line with radioActive being checked by default.
        bindSrcCustomer.SetFilteredSource(customers.BindingList, p => p.IsActive);
        bindSrcCustomerCategory.DataSource = customers.CategoryBindingList;
        bindSrcCustomerSpeciality.DataSource = customers.SpecialityBindingList;

        await LoadDataAsync();

        // Builds the address-category lookup items from the AddressCategory enum.
        AddressCategoryList = default(AddressCategory).ToListItem();

        xtraTabControl1.ReActivateTabs();

        // Hooked only after the customer source is bound, because both handlers read
        // CurrentCustomer when a new row is created.
        bindSrcCustomerContactsBySpeciality.AddingNew += bindSrcCustomerContactsBySpeciality_AddingNew;
        bindSrcCustomerContactPerson.AddingNew += bindSrcCustomerContactPerson_AddingNew;

        _layoutManager.ApplyLayout(grdvCustomer);
        _layoutManager.ApplyLayout(grdvCustomerContactPerson);
        _layoutManager.ApplyLayout(grdvCustomerContactsBySpeciality);

        var customList = await _command.GetCustomReportsAsync();
        // The custom reports submenu runs each report inside the progress bar wrapper.
        btnPrint.AddCustomReportsMenu(customList,
            null,
            t => WithProgressBarAsync(t));

        btnPrint.OnAsyncItemClick(btnPrint_ItemClickAsync);
        btnExportXlsx.ItemClick += BtnExportXlsx_ItemClick;

        EnableControls();
    }

    /// <summary>
    /// Reloads only the resource groups, then re-filters the child grids to the current customer.
    /// The customer list itself and its active filter are left as they are.
    /// </summary>
    public override async Task ReloadAsync()
    {
        await LoadDataAsync();

        CurrentCustomerChanged();
    }

    /// <summary>
    /// The three radio items share GroupIndex 1, so exactly one is checked when this runs. Its
    /// caption is copied to the submenu, and the customer source is re-filtered from the command's
    /// full list.
    /// </summary>
    private void Active_ItemClick(object sender, ItemClickEventArgs e)
    {
        menuActive.Caption = e.Item.Caption;

        var customers = _command.GetCustomerList();

        if (radioActive.Checked)
        {
            bindSrcCustomer.SetFilteredSource(customers.BindingList, p => p.IsActive);
        }
        else if (radioNotActive.Checked)
        {
            bindSrcCustomer.SetFilteredSource(customers.BindingList, p => !p.IsActive);
        }
        else
        {
            bindSrcCustomer.SetFilteredSource(customers.BindingList, p => true);
        }
    }

    /// <summary>
    /// Builds the chat panel once, the first time the tabbed dock container switches tabs. It is
    /// bound to the customer's Notes property and enabled only if the customer grid is editable at
    /// that moment.
    /// </summary>
    private void panelContainer1_ActiveChildChanged(object sender, DockPanelEventArgs e)
    {
        if (_chat != null)
            return;

        _chat = new Chat
        {
            Dock = DockStyle.Fill
        };

        dockChat.Controls.Add(_chat);
        _chat.Bind(bindSrcCustomer, nameof(CurrentCustomer.Notes));
        _chat.MessagePrefix = _command.GetMessagePrefix;
        _chat.Enabled = grdvCustomer.OptionsBehavior.Editable;

        // Ties the chat control's disposal to this view, because it is added at run time and is
        // not owned by the designer's component container.
        DisposeWith(_chat);
    }

    private void bindSrcCustomerContactsBySpeciality_AddingNew(object sender, AddingNewEventArgs e)
    {
        // A new speciality contact gets an empty Guid as its Id and belongs to the focused
        // customer. A customer must be current when the new-item row is used.
        var specialityContact = new CustomerContactsBySpeciality
        {
            Id = Guid.Empty,
            CustomerId = CurrentCustomer.Id
        };

        e.NewObject = specialityContact;
    }

    private void bindSrcCustomerContactPerson_AddingNew(object sender, AddingNewEventArgs e)
    {
        // A new contact person gets a version 7 (time-ordered) Guid and takes the customer's
        // speciality as a default that the user can change.
        var contactperson = new CustomerContactPerson
        {
            Id = Guid.CreateVersion7(),
            CustomerId = CurrentCustomer.Id,
            CustomerSpecialityId = CurrentCustomer.CustomerSpecialityId
        };

        e.NewObject = contactperson;
    }

    private async Task grdvCustomer_ValidateRowAsync(object sender, ValidateRowEventArgs e)
    {
        var view = (GridView)sender;

        // Only rows that are new in the list are checked and added here. A new row with an empty
        // name is rejected and the error shown on the Name column; otherwise it is handed to the
        // customer list, which stores it.
        if (CurrentCustomer.IsAdded())
        {
            if (string.IsNullOrEmpty(CurrentCustomer.Name))
            {
                e.Valid = false;
                view.SetColumnError(view.Columns.ColumnByName(colName.Name), Resources.NameCantBeEmpty);
            }
            else
            {
                await _command.GetCustomerList().AddAsync(CurrentCustomer);
            }
        }
    }

    private void grdvCustomer_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
    {
        // NoAction suppresses the grid's default error message box; the column error set during
        // row validation is what the user sees.
        e.ExceptionMode = ExceptionMode.NoAction;
    }

    private void grdvCustomer_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
    {
        var view = (GridView)sender;

        // A cell-level check while the Name cell is edited, so an empty name is refused before the
        // row is even validated.
        if (view.FocusedColumn.Equals(colName))
        {
            if (string.IsNullOrEmpty(e.Value as string))
            {
                e.Valid = false;
                e.ErrorText = Resources.NameCantBeEmpty;
            }
        }
    }

    private Task grdvCustomer_KeyUpAsync(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
            return TryDeleteSelectedCustomersAsync();

        return Task.CompletedTask;
    }

    private void CurrentCustomerChanged()
    {
        var customers = _command.GetCustomerList();

        // Both child grids show only rows whose CustomerId equals the current customer's. With no
        // current customer the id is null, so a row with a set CustomerId cannot match.
        bindSrcCustomerContactPerson.SetFilteredSource(customers.PersonBindingList, p => p.CustomerId == CurrentCustomer?.Id);
        bindSrcCustomerContactsBySpeciality.SetFilteredSource(customers.ContactBindingList, p => p.CustomerId == CurrentCustomer?.Id);
    }

    private void GrdvCustomer_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        CurrentCustomerChanged();

        // Row handles are negative for the new-item row and for invalid focus, so the docked
        // details and chat panels are disabled there; a data row (handle 0 or more) enables them.
        foreach (Control control in panelContainer1.Controls)
            control.Enabled = grdvCustomer.FocusedRowHandle > -1;
    }

    private void grdvCustomer_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
    {
        // Opens the cell editor as soon as a column gets focus, so the user can type without an
        // extra click.
        grdvCustomer.ShowEditor();
    }

    private async Task grdvCustomerContactsBySpeciality_ValidateRowAsync(object sender, ValidateRowEventArgs e)
    {
        var view = (GridView)sender;

        if (CurrentCustomerContactsBySpeciality.IsAdded())
        {
            // A new speciality contact needs a speciality. If one is missing, the error is
            // attached to that column and the row is not added.
            if (CurrentCustomerContactsBySpeciality.CustomerSpecialityId == null)
            {
                e.Valid = false;
                view.SetColumnError(view.Columns.ColumnByName(colCustomerSpeciality2.Name), Resources.SpecialityCantBeEmpty);
            }

            if (e.Valid)
                await _command.GetCustomerList().AddContactAsync(CurrentCustomerContactsBySpeciality);
        }
    }

    private void grdvCustomerContactsBySpeciality_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = ExceptionMode.NoAction;
    }

    private void grdvCustomerContactsBySpeciality_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
    {
        var view = (GridView)sender;

        if (view.FocusedColumn.Equals(colCustomerSpeciality2))
        {
            // The lookup's edit value is a nullable Guid; clearing the cell yields null, which is
            // refused.
            if (((Guid?)e.Value) == null)
            {
                e.Valid = false;
                e.ErrorText = Resources.SpecialityCantBeEmpty;
            }
        }
    }

    private Task grdvCustomerContactsBySpeciality_KeyUpAsync(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
            return TryDeleteSelectedContactsAsync();

        return Task.CompletedTask;
    }

    private async Task grdvCustomerContactPerson_ValidateRowAsync(object sender, ValidateRowEventArgs e)
    {
        var view = (GridView)sender;

        if (CurrentPerson.IsAdded())
        {
            // Both names are checked separately, so an empty first name and an empty last name are
            // flagged at the same time; the person is added only if both are present.
            if (string.IsNullOrEmpty(CurrentPerson.Firstname))
            {
                e.Valid = false;
                view.SetColumnError(view.Columns.ColumnByName(colFirstname.Name), Resources.FirstnameCantBeEmpty);
            }
            if (string.IsNullOrEmpty(CurrentPerson.Lastname))
            {
                e.Valid = false;
                view.SetColumnError(view.Columns.ColumnByName(colLastname.Name), Resources.LastnameCantBeEmpty);
            }

            if (e.Valid)
                await _command.GetCustomerList().AddPersonAsync(CurrentPerson);
        }
    }

    private void grdvCustomerContactPerson_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = ExceptionMode.NoAction;
    }

    private void grdvCustomerContactPerson_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
    {
        var view = (GridView)sender;

        if (view.FocusedColumn.Equals(colFirstname))
        {
            if (string.IsNullOrEmpty(e.Value as string))
            {
                e.Valid = false;
                e.ErrorText = Resources.FirstnameCantBeEmpty;
            }
        }
        else if (view.FocusedColumn.Equals(colLastname))
        {
            if (string.IsNullOrEmpty(e.Value as string))
            {
                e.Valid = false;
                e.ErrorText = Resources.LastnameCantBeEmpty;
            }
        }
    }

    private Task grdvCustomerContactPerson_KeyUpAsync(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
            return TryDeleteSelectedPersonsAsync();

        return Task.CompletedTask;
    }

    private async Task editCategory_ButtonClickAsync(object sender, ButtonPressedEventArgs e)
    {
        var customers = _command.GetCustomerList();

        // The Plus button asks for a name and adds a category for the current customer. A false
        // result means the name already exists. The Delete button acts only when a customer is
        // current, and a false result means the category cannot be removed.
        if (e.Button.Kind == ButtonPredefines.Plus)
        {
            using var dlg = new InputDialog
            {
                Caption = Resources.AddCategory
            };

            if (dlg.Show() == DialogResult.OK)
            {
                if (!await customers.AddCategoryAsync(dlg.InputValue, CurrentCustomer))
                    this.ShowError(Resources.CategoryExists);
            }
        }
        else if (e.Button.Kind == ButtonPredefines.Delete)
        {
            if (CurrentCustomer != null && !await customers.TryDeleteCategoryAsync(CurrentCustomer))
                this.ShowWarning(Resources.ItemCantBeDeleted);
        }
    }

    private async Task editSpeciality_ButtonClickAsync(object sender, ButtonPressedEventArgs e)
    {
        var customers = _command.GetCustomerList();

        if (e.Button.Kind == ButtonPredefines.Plus)
        {
            using var dlg = new InputDialog
            {
                Caption = Resources.AddSpeciality
            };

            if (dlg.Show() == DialogResult.OK)
            {
                if (!await customers.AddSpecialityAsync(dlg.InputValue, CurrentCustomer))
                    this.ShowError(Resources.CategoryExists);
            }
        }
        else if (e.Button.Kind == ButtonPredefines.Delete)
        {
            if (CurrentCustomer != null && !await customers.TryDeleteSpecialityAsync(CurrentCustomer))
                this.ShowWarning(Resources.ItemCantBeDeleted);
        }
    }

    private async Task btnPrint_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        await _command.PrintAsync();
    }

    private void BtnExportXlsx_ItemClick(object sender, ItemClickEventArgs e)
    {
        // GetFolderPath returns an empty string when the folder cannot be resolved, and in that
        // case nothing is exported.
        var myDocumentsPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        if (!string.IsNullOrEmpty(myDocumentsPath))
        {
            using var dlg = new SaveFileDialog();
            dlg.Filter = FileFilters.Xlsx;
            if (!Directory.Exists(myDocumentsPath))
            {
                Directory.CreateDirectory(myDocumentsPath);
            }
            dlg.InitialDirectory = myDocumentsPath;
            // The suggested file name is the localized word for customers, with characters that
            // are not allowed in file names replaced.
            dlg.FileName = Resources.Customers.ReplaceFileNameInvalidChars();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Exports the customer grid view to the chosen .xlsx file.
                grdvCustomer.ExportToXlsx(dlg.FileName);
            }
        }
    }

    #region Private methods
    private async Task LoadDataAsync()
    {
        // Runs the resource-group fetch under the view's progress bar; the new list is bound to
        // the resource-group lookup in the details form.
        await WithProgressBarAsync(async () =>
        {
            ResourceGroups = await _command.GetResourceGroupsAsync();
        });
    }

    private async Task TryDeleteSelectedCustomersAsync()
    {
        if (ShowYesNoWarning(Resources.DeleteA))
        {
            var success = true;

            // Deletes one customer at a time. A failure does not stop the loop. For example, with
            // three customers selected and the second in use, the first and third are deleted and
            // one error is shown at the end.
            foreach (var customer in SelectedCustomers)
            {
                if (!await _command.GetCustomerList().TryDeleteAsync(customer))
                    success = false;
            }

            if (!success)
                this.ShowError(Resources.CustomerInUse);
        }

        // Runs even when the user answers No, so the child grids and the tab control always match
        // whatever row is focused afterwards.
        CurrentCustomerChanged();
        xtraTabControl1.Enabled = grdvCustomer.FocusedRowHandle > -1;
    }

    private async Task TryDeleteSelectedContactsAsync()
    {
        if (ShowYesNoWarning(Resources.DeleteA))
        {
            // Deletes all selected speciality contacts in one call; no result is checked, so no
            // error message is shown here.
            await _command.GetCustomerList().DeleteContactsAsync(SelectedCustomerContactsBySpecialities);
        }
    }

    private async Task TryDeleteSelectedPersonsAsync()
    {
        if (ShowYesNoWarning(Resources.DeleteA))
        {
            // Deletes the selected persons as one batch; a false result means at least one of them
            // could not be removed because it is in use.
            if (!await _command.GetCustomerList().TryDeletePersonsAsync(SelectedPersons))
                this.ShowError(Resources.ContactPersonInUse);
        }
    }

    private void EnableControls()
    {
        // Without write access, all three grids become read-only and the whole details form is
        // disabled.
        grdvCustomer.OptionsBehavior.Editable = CanWrite;
        layoutControl1.Enabled = CanWrite;
        grdvCustomerContactsBySpeciality.OptionsBehavior.Editable = CanWrite;
        grdvCustomerContactPerson.OptionsBehavior.Editable = CanWrite;
    }
    #endregion
}
