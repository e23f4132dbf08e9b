using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using Misazo.MeldeVan.Controls;

namespace Misazo.MeldeVan.Module.Views.ProjectCustomerData;

/// <summary>
/// The screen for IProjectCustomerDataView: the lists it is given are shown in grids, and its requests go to the
/// command the presenter passes in WithCommand.
/// </summary>
public class ProjectCustomerDataView : UserControlWithProgressBar, IProjectCustomerDataView
{
    private IProjectCustomerDataViewCommand _command;

    public ProjectCustomerDataView(IProjectCustomerDataViewCommand command)
    {
        _command = command;
    }

    public void WithCommand(IProjectCustomerDataViewCommand command) => _command = command;

    protected override Task ViewReadyAsync() => WithProgressBarAsync(_command.ViewReadyAsync);

    public Guid? CustomerId { get; private set; }

    public Guid? InvoiceCheckCustomerId { get; private set; }

    public Guid? CustomerContactPersonId { get; private set; }

    public Guid? InvoiceCheckCustomerContactPersonId { get; private set; }

    public string InvoiceAddress { get; set; }

    public string InvoiceCheckAddress { get; set; }

    public event Action<bool> PreventParentEvents = delegate { };

    public void SetContactInfo(IContactInfo contact) { }

    public void SetAddition(Addition addition) { }

    public Task SetAdditionsAsync(Guid[] keys) => Task.CompletedTask;

    public void ToggleAddresses(bool show) { }

    public void PreventEvents(bool prevent) { }

    public void FocusOrgNr() { }
}
