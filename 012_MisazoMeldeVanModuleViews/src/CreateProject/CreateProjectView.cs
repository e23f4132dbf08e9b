using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Entities;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Module.Properties;
using DevExpress.XtraGrid;

namespace Misazo.MeldeVan.Module.Views.CreateProject;

/// <summary>
/// The new-project dialog: name, offer number and customer. OK saves the project through the
/// command before the dialog closes; Project is then the saved project.
/// </summary>
public class CreateProjectView : MeldeVanDialog, ICreateProjectView
{
    private ICreateProjectViewCommand _command;
    private bool _saved;

    private readonly TextEdit _txtName = new() { Dock = DockStyle.Top };
    private readonly TextEdit _txtNumber = new() { Dock = DockStyle.Top };
    private readonly LookUpEdit _lookUpCustomer = new() { Dock = DockStyle.Top };

    public CreateProjectView(ICreateProjectViewCommand command)
    {
        _command = command;
        Width = 420;
        Height = 110;
        Controls.Add(_lookUpCustomer);
        Controls.Add(_txtNumber);
        Controls.Add(_txtName);
        _lookUpCustomer.Properties.ValueMember = nameof(Customer.Id);
        _lookUpCustomer.Properties.DisplayMember = nameof(Customer.Name);
        CreateButtons([DialogResult.OK, DialogResult.Cancel]);
        FormClosing += CreateProjectView_FormClosing;
    }

    public void WithCommand(ICreateProjectViewCommand command) => _command = command;

    public Project Project { get; private set; }

    protected override async Task ViewReadyAsync()
    {
        Project = await WithProgressBarAsync(_command.GetProjectAsync);
        _lookUpCustomer.Properties.DataSource = _command.GetCustomerList()?.BindingList;
        _txtName.Text = Project?.Name;
        _txtNumber.Text = Project?.OfferNumber;
        _lookUpCustomer.EditValue = Project?.CustomerId;
    }

    private async void CreateProjectView_FormClosing(object? sender, FormClosingEventArgs e)
    {
        if (_saved || DialogResult != DialogResult.OK || Project is null)
            return;

        e.Cancel = true;
        if (string.IsNullOrWhiteSpace(_txtName.Text))
        {
            ShowWarning(Resources.NameRequired);
            return;
        }

        Project.Name = _txtName.Text;
        Project.OfferNumber = _txtNumber.Text;
        Project.CustomerId = _lookUpCustomer.EditValue as Guid?;
        await WithProgressBarAsync(() => _command.SaveAsync(Project));
        _saved = true;
        DialogResult = DialogResult.OK;
        Close();
    }
}
