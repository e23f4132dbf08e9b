/*
 * Declares the create-customer dialog contract and a parameterless delegate that returns its
 * presenter. The presenter reads the customer and the contact person from the view.
 */
using System.Windows.Forms;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.CreateCustomer;

public delegate IPresenter<ICreateCustomerView> CreateCustomerFactory();

public interface ICreateCustomerView : IViewWithCommand<ICreateCustomerViewCommand>, IDialog
{
    /// <summary>
    /// These events share the names and handler types of the Form events, so a Form subclass can
    /// meet them with its inherited events.
    /// </summary>
    event FormClosingEventHandler FormClosing;
    event System.EventHandler Shown;
    Customer Customer                         { get; }
    CustomerContactPerson CustomerContactPerson { get; }
}
