using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor;

/// <summary>
/// Dialog that enters a new contact person of a supplier and saves it through the given function
/// before it closes with OK.
/// </summary>
public interface IEditCustomerContactPersonView : IDisposable
{
    event EventHandler Shown;

    string Title { get; set; }

    /// <summary>
    /// The person entered; null until the dialog is confirmed.
    /// </summary>
    CustomerContactPerson? CustomerContactPerson { get; }

    DialogResult Show(Func<CustomerContactPerson, Task> saveAsync);
}
