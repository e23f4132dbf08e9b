/*
 * Builds the Azure AD page in code and forwards each user choice to the command object. The tenant
 * grid fills the page; below it sit a shorter organization grid, an environment combo and a save
 * button. The presenter fills the lists and the current selections through the properties and the
 * Select methods. Handlers read the current command from a field, so WithCommand may replace it
 * after construction.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Infrastructure.App;
using Misazo.MeldeVan.Module.Views.Settings.ActiveDirectory.Models;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;
using Misazo.MeldeVan.Controls;

namespace Misazo.MeldeVan.Module.Views.Settings.ActiveDirectory;

/// <summary>
/// The Azure AD page: the tenants the user can sign in to, the organizations of the tenant and the
/// environment. Choosing another tenant resets the stored sign-in and restarts the program;
/// choosing another organization or environment is saved at once.
/// </summary>
public class ActiveDirectoryView : UserControlWithProgressBar, IActiveDirectoryView
{
    /// <summary>
    /// Not readonly: WithCommand replaces it, and every handler reads this field at event time
    /// rather than capturing the constructor argument.
    /// </summary>
    private IActiveDirectoryViewCommand _command;
    private readonly GridControl _gridTenants = new() { Dock = DockStyle.Fill };
    private readonly GridView _viewTenants = new();
    private readonly GridControl _gridOrganizations = new() { Dock = DockStyle.Bottom, Height = 160 };
    private readonly GridView _viewOrganizations = new();
    private readonly ComboBoxEdit _environment = new() { Dock = DockStyle.Bottom };
    private readonly SimpleButton _btnChangeTenant = new() { Dock = DockStyle.Bottom, Text = Module.Properties.Resources.Save };

    public ActiveDirectoryView(IActiveDirectoryViewCommand command)
    {
        _command = command;
        // Both grids are read-only and show only the named properties as columns: name and domain
        // for tenants, name alone for organizations.
        Bind(_gridTenants, _viewTenants, nameof(Tenant.Name), nameof(Tenant.Domain));
        Bind(_gridOrganizations, _viewOrganizations, nameof(Organization.Name));
        // Order matters for docking: the control added last is docked first. So the button takes
        // the very bottom, the environment combo sits above it, the organization grid above that,
        // and the tenant grid fills what remains.
        Controls.Add(_gridTenants);
        Controls.Add(_gridOrganizations);
        Controls.Add(_environment);
        Controls.Add(_btnChangeTenant);

        _btnChangeTenant.Click += async (_, _) =>
        {
            // With no focused tenant row the pattern check fails and the click does nothing; the
            // restart is requested only after the awaited reset has completed.
            if (_viewTenants.GetRow(_viewTenants.FocusedRowHandle) is Tenant tenant)
            {
                await WithProgressBarAsync(() => _command.ResetTenantAsync(tenant));
                _command.RestartApplication();
            }
        };
        _viewOrganizations.DoubleClick += (_, _) =>
        {
            if (_viewOrganizations.GetRow(_viewOrganizations.FocusedRowHandle) is Organization organization)
                _command.ChangeOrganization(organization);
        };
        _environment.SelectedIndexChanged += (_, _) =>
        {
            // The comparison with the stored value keeps a change made through the
            // CurrentEnvironment setter from being sent back to the command. The setter stores the
            // value before changing EditValue, so this event then sees equal values.
            if (_environment.EditValue is ListItem { Value: AppEnvironment environment } && environment != CurrentEnvironment)
            {
                CurrentEnvironment = environment;
                _command.EnvironmentChanged(environment);
            }
        };
    }

    /// <summary>
    /// Lets the presenter swap in its own command after the view is built; the handlers pick it up
    /// because they read the field.
    /// </summary>
    public void WithCommand(IActiveDirectoryViewCommand command) => _command = command;

    protected override Task ViewReadyAsync() => WithProgressBarAsync(_command.ViewReadyAsync);

    /// <summary>
    /// The getter returns the list that was last assigned, which SelectTenant searches by position.
    /// </summary>
    public List<Tenant> Tenants { get => (List<Tenant>)_gridTenants.DataSource; set => _gridTenants.DataSource = value; }

    public List<ListItem> Environments
    {
        // Read back from the combo's items, so it holds whatever the setter last added;
        // CurrentEnvironment searches it to find the item to show.
        get => _environment.Properties.Items.Cast<ListItem>().ToList();
        set
        {
            // Clearing first makes each assignment replace the items instead of appending to them.
            _environment.Properties.Items.Clear();
            foreach (var item in value)
                _environment.Properties.Items.Add(item);
        }
    }

    public IList<Organization> Organizations { get => (IList<Organization>)_gridOrganizations.DataSource; set => _gridOrganizations.DataSource = value; }

    private AppEnvironment _currentEnvironment;

    public AppEnvironment CurrentEnvironment
    {
        private get => _currentEnvironment;
        set
        {
            _currentEnvironment = value;
            // If no item carries the value, FirstOrDefault gives null and the combo shows nothing,
            // though the field is still updated; Environments must therefore be set before this.
            _environment.EditValue = Environments.FirstOrDefault(i => Equals(i.Value, value));
        }
    }

    /// <summary>
    /// With Gemini Connected projects in the database the tenant cannot be changed here.
    /// </summary>
    public bool HasGeminiConnectedProjects
    {
        set => _btnChangeTenant.Enabled = !value;
    }

    /// <summary>
    /// The list index is used as the row handle: an id found at index 2 focuses handle 2. A missing
    /// id, or a null list, gives -1, which leaves no row focused.
    /// </summary>
    public void SelectTenant(Guid id) =>
        _viewTenants.FocusedRowHandle = Tenants?.FindIndex(t => t.Id == id) ?? -1;

    /// <summary>
    /// Organizations is only an IList, so it is copied to a List to use FindIndex; the same -1 rule
    /// applies.
    /// </summary>
    public void SelectOrganization(Guid id) =>
        _viewOrganizations.FocusedRowHandle = Organizations?.ToList().FindIndex(o => o.OrganizationId == id) ?? -1;

    public void EnableEditors() => Enabled = true;

    /// <summary>
    /// Links the view and grid to each other, blocks editing, and adds one visible column per field
    /// name, bound by property name.
    /// </summary>
    private static void Bind(GridControl grid, GridView view, params string[] fields)
    {
        view.GridControl = grid;
        view.OptionsBehavior.Editable = false;
        view.Columns.AddRange(fields.Select(f => new DevExpress.XtraGrid.Columns.GridColumn { FieldName = f, Visible = true }).ToArray());
        grid.MainView = view;
        grid.ViewCollection.Add(view);
    }
}
