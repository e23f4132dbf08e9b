using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Module.Views.CreateProject.Models;

namespace Misazo.MeldeVan.Module.Views.CreateProject;

/// <summary>
/// The new-project dialog: name, offer number and customer ("+" creates a customer), the
/// project's partner when it has one, and how the budget is filled. OK saves the project through
/// the command before the dialog closes; Project is then the saved project. An NS 3459 XML import
/// (other markets) is handed to the budgeting module, which opens the project once the import is
/// done; an AMA import (only for the market that uses AMA) is shown in a modal workspace window over
/// the opened project.
/// </summary>
public partial class CreateProjectView : MeldeVanDialog, ICreateProjectView
{
    private ICreateProjectViewCommand _command;

    /// <summary>
    /// The values of the budget radio group's items.
    /// </summary>
    private enum BudgetImport
    {
        None,
        Xml,
        Ama
    }

    public CreateProjectView(ICreateProjectViewCommand command)
    {
        _command = command;
        InitializeComponent();
        Caption = Resources.CreateNewProject;
        layoutItemPartnerName.Text = Resources.Company;
        layoutItemPartnerContact.Text = Resources.ContactPerson;
        layoutItemImport.Text = Resources.Budget;

        CreateButtons(
            [DialogResult.OK, DialogResult.Cancel],
            buttons =>
            {
                buttons[DialogResult.OK].OnAsyncClick(btnOk_ClickAsync)
                    .DisposeWhen(this);
            });
    }

    public void WithCommand(ICreateProjectViewCommand command) => _command = command;

    public Project Project { get; private set; }

    private BudgetImport SelectedImport => radioImport.EditValue is BudgetImport import ? import : BudgetImport.None;

    protected override async Task ViewReadyAsync()
    {
        Project = await WithProgressBarAsync(_command.GetProjectAsync);
        editCustomer.Properties.DataSource = _command.GetCustomerList()?.BindingList;
        editName.Text = Project?.Name;
        editOfferNumber.Text = Project?.OfferNumber;
        editCustomer.EditValue = Project?.CustomerId;

        // As in the budget's own menu (BudgetView.SetupMarket): the market that uses AMA imports
        // AMA files, every other market NS 3459 XML files.
        var usesAma = _command.GetMarket() == ProductMarket.SIDES;
        radioImport.Properties.Items[(int)BudgetImport.Xml].Visible = !usesAma;
        radioImport.Properties.Items[(int)BudgetImport.Ama].Visible = usesAma;

        var partner = await WithProgressBarAsync(_command.GetPartnerAsync);
        ShowPartner(partner);
    }

    /// <summary>
    /// The partner group stays hidden when the project has no partner (an empty Partner).
    /// </summary>
    private void ShowPartner(Partner partner)
    {
        if (partner?.TenantId is null)
            return;

        editPartnerName.Text = partner.TenantName;
        editPartnerContact.Text = partner.ContactPerson;
        editPartnerEmail.Text = partner.Email;
        layoutGroupPartner.Visibility = LayoutVisibility.Always;
    }

    private async Task btnOk_ClickAsync(object sender, EventArgs e)
    {
        if (Project is null)
            return;

        // Keeps the OK button from closing the dialog on its own; it closes with OK only after the
        // project has been saved.
        DialogResult = DialogResult.None;
        if (string.IsNullOrWhiteSpace(editName.Text))
        {
            ShowWarning(Resources.NameRequired);
            return;
        }

        Project.Name = editName.Text;
        Project.OfferNumber = editOfferNumber.Text;
        Project.CustomerId = editCustomer.EditValue as Guid?;
        await WithProgressBarAsync(() => _command.SaveAsync(Project));

        switch (SelectedImport)
        {
            case BudgetImport.Xml:
                // The budgeting module asks for the file, imports it and then opens the project.
                _command.ImportFromXml(Project);
                break;
            case BudgetImport.Ama:
                ImportAma();
                break;
        }

        DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Asks for the AMA file, opens the saved project and shows the AMA import for it in a modal
    /// workspace window; the import reloads the opened project's budget.
    /// </summary>
    private void ImportAma()
    {
        using var dlg = new OpenFileDialog();
        dlg.Multiselect = false;
        dlg.Filter = FileFilters.Excel;
        dlg.Title = Resources.BrowseExcelFile;
        dlg.RestoreDirectory = true;
        if (dlg.ShowDialog() != DialogResult.OK)
            return;

        _command.OpenProject(Project.Id);

        using var view = _command.GetAmaImportView(Project.Id);
        view.LoadDocument(dlg.FileName);
        view.CreateControl();
        view.Dock = DockStyle.Fill;
        _command.GetWorkspace().Show(view, c =>
        {
            var modalSmartPartInfo = (WindowSmartPartInfo)c;
            modalSmartPartInfo.ControlBox = true;
            modalSmartPartInfo.Modal = true;
            modalSmartPartInfo.Icon = Images.Properties.Resources.meldevan;
            modalSmartPartInfo.Text = System.IO.Path.GetFileName(dlg.FileName);
            modalSmartPartInfo.ClientSize = view.Size;
            modalSmartPartInfo.StartPosition = FormStartPosition.CenterScreen;
            modalSmartPartInfo.WindowState = FormWindowState.Maximized;
            modalSmartPartInfo.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        });
    }

    private void editCustomer_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        // Only the Plus button creates a customer; the others keep their default behaviour.
        if (e.Button.Kind != ButtonPredefines.Plus)
            return;

        using var dlg = _command.GetCreateCustomerView();
        // The new customer is in the customer list once saved, so it can be selected by id.
        if (dlg.Show() == DialogResult.OK && dlg.Customer is not null)
            editCustomer.EditValue = dlg.Customer.Id;
    }
}
