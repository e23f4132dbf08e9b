/*
 * Customer view contract: a view that also takes an ICustomerViewCommand.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Customer.Views.Customer;

public interface ICustomerView : IViewWithCommand<ICustomerViewCommand>, IView
{
}
